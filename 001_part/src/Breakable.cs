/*
 * Holds a rigidbody frozen at the pose recorded in Start until a hard enough hit breaks it. Weaker
 * hits either bounce the striker off and reset this body, or are undone when contact ends. Until
 * it breaks, LateUpdate keeps snapping a drifting body back.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Breakable : MonoBehaviour
{
	public bool sleepOnStart;
	public bool allowRepeatBreak;
	public int breakCount;
	public float breakForce;
	public float reactionScale;
	public float forceMultiplier;
	public Vector3 startPosition;
	public Quaternion startRotation;
	public bool isBroken;
	public Rigidbody body;
	public Transform selfTransform;
	public Transform reflectTarget;
	
	public Breakable ()
	{
		sleepOnStart = true;
	}

	public void Start ()
	{
		startPosition = transform.position;
		startRotation = transform.rotation;
		body = rigidbody;
		selfTransform = transform;
		if (body == null)
			body = (Rigidbody)transform.GetComponentInChildren (typeof(Rigidbody));
		if (sleepOnStart)
			body.Sleep ();
	}
	
	public void OnCollisionEnter (Collision collision)
	{
		// Hits are skipped once broken unless allowRepeatBreak is set, and whenever the striker
		// has no rigidbody or a kinematic one, since its mass and velocity are used below.
		if (isBroken &&!allowRepeatBreak || (!collision.rigidbody ||collision.rigidbody.isKinematic))
			return;
		Vector3 averageHit = Vector3.zero;
		Vector3 averageNormal = Vector3.zero;
		float normalizedVelocity;
		foreach (ContactPoint contact in collision.contacts) {
			averageHit += contact.point;
			averageNormal += contact.normal;
		}
		averageHit /= collision.contacts.Length;
		averageNormal /= collision.contacts.Length;
		// Strength is speed times mass times the cosine between the averaged normal and the hit
		// direction; speed 10, mass 2 and cosine 0.5 give 10, which breaks only when breakForce is
		// below 10.
		normalizedVelocity = Vector3.Dot (averageNormal, collision.relativeVelocity.normalized);
		if (collision.relativeVelocity.magnitude * collision.rigidbody.mass * normalizedVelocity > breakForce) {
			MyCollision breakingCheck = new MyCollision ();
			breakingCheck.relativeVelocity = collision.relativeVelocity * forceMultiplier;
			breakingCheck.rigidbody = collision.rigidbody;
			breakingCheck.collider = collision.collider;
			breakingCheck.transform = collision.transform;
			breakingCheck.gameObject = collision.gameObject;
			breakingCheck.contacts = collision.contacts;
			isBroken = true;
			// This body is pushed along the hit direction and the striker pushed back, both at the
			// average contact point.
			body.AddForceAtPosition (collision.relativeVelocity.normalized * breakForce * forceMultiplier, averageHit, ForceMode.Acceleration);
			collision.rigidbody.AddForceAtPosition (-collision.relativeVelocity.normalized * breakForce * reactionScale, averageHit);
		}
		else if (!sleepOnStart) {
			Vector3 reflectionVector;
			if (reflectTarget) {
				reflectionVector = Vector3.Reflect (collision.rigidbody.velocity, averageNormal);
				// With a reflectTarget set, the striker also gets spin from its velocity change
				// crossed with its forward axis.
				collision.rigidbody.angularVelocity = collision.rigidbody.angularVelocity + Vector3.Cross (reflectionVector - collision.rigidbody.velocity, collision.rigidbody.transform.forward) * 10;
				collision.rigidbody.velocity = reflectionVector;
			}
			else {
				collision.rigidbody.velocity = Vector3.Reflect (collision.rigidbody.velocity, averageNormal);
			}
			body.velocity = Vector3.zero;
			body.angularVelocity = Vector3.zero;
			body.Sleep ();
			selfTransform.position = startPosition;
			selfTransform.rotation = startRotation;
		}
	}
	
	public void OnCollisionExit ()
	{
		if (isBroken || !sleepOnStart)
			return;
		body.velocity = Vector3.zero;
		body.angularVelocity = Vector3.zero;
		body.Sleep ();
		selfTransform.position = startPosition;
		selfTransform.rotation = startRotation;
	}
	
	public void LateUpdate ()
	{
		if (isBroken || !sleepOnStart)
			return;
		if (body == null )
			return;
		// Squared speeds at or below 0.01 are ignored, so a body nearly at rest is not reset every
		// frame.
		if (body.velocity.sqrMagnitude <= 0.01f && body.angularVelocity.sqrMagnitude <= 0.01f)
			return;
		body.velocity = Vector3.zero;
		body.angularVelocity = Vector3.zero;
		body.Sleep ();
		selfTransform.position = startPosition;
		selfTransform.rotation = startRotation;
	}

	public void Main ()
	{
	}
}
