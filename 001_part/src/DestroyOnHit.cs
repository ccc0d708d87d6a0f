/*
 * Moves the object to layer 11 and removes it after hitsRemaining hits, or on Destruct when
 * enabled, spawning explosionPrefab first if set.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class DestroyOnHit : MonoBehaviour
{
	public int hitsRemaining;
	public GameObject explosionPrefab;
	public bool destroyOnDestruct;
	public bool destroyParent;
	
	public DestroyOnHit ()
	{
		hitsRemaining = 1;
		destroyOnDestruct = true;
		destroyParent = true;
	}

	public void Start ()
	{
		gameObject.layer = 11;
	}

	public void Destruct ()
	{
		if (destroyOnDestruct)
			DestroyObject ();
	}

	public void Hit (RaycastHit hit)
	{
		hitsRemaining--;
		if (hitsRemaining <= 0)
			DestroyObject ();
	}

	public void DestroyObject ()
	{
		if (explosionPrefab != null)
			Instantiate (explosionPrefab, transform.position, Quaternion.identity);
		// With destroyParent on, the parent is destroyed when there is one, taking this object
		// with it; otherwise only this object goes.
		if (destroyParent)
			if (transform.parent != null) Destroy (transform.parent.gameObject);
			else Destroy (gameObject);
		else Destroy (gameObject);
	}
}
