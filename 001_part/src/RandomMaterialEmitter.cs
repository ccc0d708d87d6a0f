/*
 * Gives the renderer one of two materials at random on Start, then holds particle emission off
 * until a random start time and forces it off after a random stop time.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RandomMaterialEmitter : MonoBehaviour
{
	public float firstMinDelay;
	public float firstMaxDelay;
	public float secondMinDelay;
	public float secondMaxDelay;
	public Material materialRolled;
	public Material materialAlt;
	float emitStart;
	float emitStop;
	float lagTime;
	bool originalEmit;
	
	public RandomMaterialEmitter ()
	{
		secondMinDelay = 10;
		secondMaxDelay = 10;
	}

	public void Start ()
	{
		// Keep the emit setting from the Inspector, then hold emission off until emitStart.
		originalEmit = particleEmitter.emit;
		particleEmitter.emit = false;
		lagTime = Time.time;
		// Each time is now plus a uniform value between its min and max; the defaults give a first
		// delay of 0 and a stop at 10 seconds.
		emitStart = UnityEngine.Random.value * (firstMaxDelay - firstMinDelay) + firstMinDelay + Time.time;
		emitStop = UnityEngine.Random.value * (secondMaxDelay - secondMinDelay) + secondMinDelay + Time.time;
		if (UnityEngine.Random.value > 0.5f)
			renderer.material = materialRolled;
		else renderer.material = materialAlt;
	}

	public void FixedUpdate ()
	{
		if (Time.time > emitStart)
			particleEmitter.emit = originalEmit;
		if (Time.time > emitStop)
			particleEmitter.emit = false;
	}

	public void Main ()
	{
	}
}
