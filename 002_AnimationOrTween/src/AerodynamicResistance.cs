/*
 * Each frame, a force is applied against the body's local velocity that grows with the square of
 * each axis speed, with a separate factor for each axis.
 */
using UnityEngine;

public class AerodynamicResistance : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		Vector3 velocParentSpace =  transform.InverseTransformDirection(rigidbody.velocity);
		Vector3 velocParentSquare =  new Vector3(Mathf.Abs(velocParentSpace.x), Mathf.Abs(velocParentSpace.y), Mathf.Abs(velocParentSpace.z));

		// Local x velocity -2 with factor 3 gives -2·2·(-6) = 24, pushing along +x.
		Vector3 newSpeed = Vector3.Scale( Vector3.Scale(velocParentSpace, velocParentSquare), -2 * airResistanceFactor);

		rigidbody.AddForce(transform.TransformDirection(newSpeed));
	}

	public Vector3 airResistanceFactor = new Vector3(3.0f,4.0f,0.5f);
}
