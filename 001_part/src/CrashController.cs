/*
 * Plays a crash on the root's SoundController when the first contact lands over 0.2 units above
 * this object, stronger for faster, more head-on hits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CrashController : MonoBehaviour
{
	public SoundController sound;

	public void OnCollisionEnter (Collision collInfo)
	{
		if (enabled) {
			ContactPoint contact = collInfo.contacts[0];
			if (contact.point.y > transform.position.y + 0.2f) {
				float crashPower = Mathf.Clamp01 (collInfo.relativeVelocity.magnitude * 0.08f);
				crashPower *= Mathf.Clamp01 (0.3f + Mathf.Abs (Vector3.Dot (collInfo.relativeVelocity.normalized, contact.normal)));
				// Remaps the 0 to 1 strength into 0.5 to 1, so light hits still play at half
				// power.
				crashPower = crashPower * 0.5f + 0.5f;
				sound.StartCoroutine (sound.Crash (crashPower));
			}
		}
	}

	public void Awake ()
	{
		sound  = (SoundController)transform.root.GetComponent(typeof(SoundController));
	}
}
