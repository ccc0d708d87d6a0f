// The game's own class MyCollision (missing): a copy of a collision's values that a script can keep
// and change, with the members of UnityEngine.Collision.
using UnityEngine;

/// <summary>
/// The values of a Collision, copied by Breakable when a hit breaks it.
/// </summary>
public class MyCollision
{
	public Vector3 relativeVelocity;
	public Rigidbody rigidbody;
	public Collider collider;
	public Transform transform;
	public GameObject gameObject;
	public System.Array contacts;
}
