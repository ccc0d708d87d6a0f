/*
 * Returns a pooled object to the GameWorld pool delayTime seconds after each spawn, or at once
 * when it enters a trigger.
 */
using UnityEngine;
using System.Collections;

public class spawnSelfDestructor : MonoBehaviour {
	
	public float delayTime = 3.0f;
	
	public void OnSpawned()
	{
		StartCoroutine(TimedDespawn());
	}
	
	IEnumerator TimedDespawn()
	{
		yield return new WaitForSeconds( delayTime );
		PoolManager.Pools["GameWorld"].Despawn( transform );
	}
	
	public void OnTriggerEnter(Collider other)
	{
		PoolManager.Pools["GameWorld"].Despawn( transform );
	}
	
	public void OnDespawned()
	{
		
	}
}
