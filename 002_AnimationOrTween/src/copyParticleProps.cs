using UnityEngine;

/// <summary>
/// Mirrors the target's emission and start speed every frame so both systems stay in step.
/// </summary>
public class copyParticleProps : MonoBehaviour {
	
	public ParticleSystem target;
	
	
	
	// Use this for initialization
	void Start () {
		particleSystem.emissionRate=target.emissionRate;
		particleSystem.enableEmission=target.enableEmission;
		particleSystem.startSpeed=target.startSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		particleSystem.emissionRate=target.emissionRate;
		particleSystem.enableEmission=target.enableEmission;
		particleSystem.startSpeed=target.startSpeed;
	}
}
