/*
 * Integrates a damped mass-spring with one fourth-order Runge-Kutta step of DT seconds per frame,
 * advancing spring_position and spring_velocity and accumulating time. Init zeroes the state and
 * replaces each non-positive argument with a default.
 */
using UnityEngine;

public class spring : MonoBehaviour {
											
	public float Mass;
	public float Stiffness; // 10, 50, 5000
	public float Damping; // 0 - 10
	public float restLength;
	
	float spring_velocity;
	
	public float DT;
	public float spring_position;
	
	float dx(float t, float x, float v) { return v; }
	/// <summary>
	/// Acceleration is -k/m*x - c/m*v, with x measured from zero.
	/// </summary>
	float dv(float t, float x, float v) { return -Stiffness/Mass*x - Damping/Mass*v; }
	
	float rk4(float t, float h)
	{
	    float position = spring_position;
	    float vel = spring_velocity;
	   
	    float k1x = dx(t,position,vel); float k1v = dv(t,position,vel);
	    
	    // k2 and k3 sample the slopes at the half step, each from the start state; k4 samples them
	    // at the full step.
	    position = spring_position + h/2*k1x; vel = spring_velocity + h/2*k1v;
	    float k2x = dx(t,position,vel); float k2v = dv(t,position,vel);
	    
	    position = spring_position + h/2*k2x; vel = spring_velocity + h/2*k2v;
	    float k3x = dx(t,position,vel); float k3v = dv(t,position,vel);
	    
	    position = spring_position + h*k3x; vel = spring_velocity + h*k3v;
	    float k4x = dx(t,position,vel); float k4v = dv(t,position,vel);
	
	    // update the values of x and v using average estimated slopes
	
	    spring_position += h/6 * (k1x + 2*k2x + 2*k3x + k4x);
	    // E.g. with the defaults m 0.5 and k 5, position 1 and velocity 0, the first slope is an
	    // acceleration of -10.
	    spring_velocity += h/6 * (k1v + 2*k2v + 2*k3v + k4v);
	
	    t = t + h;

	    return t;
	}
	
	public void Init (float aMass, float aStiffness, float aDamping, float aLength, float aTime)
	{
		spring_position = 0;
		spring_velocity = 0;
		
		DT = 0.02f;
		// Only positive arguments override, so 0 or a negative value keeps the default.
		if (aTime > 0) { DT = aTime; }
		
		Mass = 0.5f;
		if (aMass > 0) { Mass = aMass; }
		
		Stiffness = 5;
		if (aStiffness > 0) { Stiffness = aStiffness; }
		
		Damping = 0.2f;
		if (aDamping > 0) { Damping = aDamping; }
		
		restLength = 2.5f;
		if (aLength > 0) { restLength = aLength; }
		
		time = 0;
	}
	
	public float time;
	
	public void Update () { time = rk4(time,DT); }
	
	public float GetSpringPos() { return spring_position; }
	public void SetSpringPos(float aPos) { spring_position = aPos; }
}
