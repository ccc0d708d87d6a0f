/*
 * Keeps the rigidbody frozen and without gravity for secs seconds after Start. It then restores
 * gravity and frees Y movement and Z rotation, leaving X and Z position and X and Y rotation
 * locked.
 */
using UnityEngine;

public class constrainforXsecs : MonoBehaviour {
	
	public float secs;
	
	RigidbodyConstraints restoreConstraint;
	
	// Use this for initialization
	void Start () {
		rigidbody.constraints=RigidbodyConstraints.FreezeAll;
		rigidbody.useGravity=false;
		restoreConstraint= RigidbodyConstraints.FreezePositionX|RigidbodyConstraints.FreezePositionZ|RigidbodyConstraints.FreezeRotationX|RigidbodyConstraints.FreezeRotationY;
		Invoke("release",secs);
	}
	
	
	void release(){
		Debug.Log("releaseo");
		rigidbody.constraints=restoreConstraint;
		rigidbody.useGravity=true;
		
	}
	
}
