using UnityEngine;

public class setGravity : MonoBehaviour {
	/// <summary>
	/// Stronger than Unity's default of -9.81 on y.
	/// </summary>
	Vector3 newGravity = new Vector3(0,-12.81f,0);
	
	// Use this for initialization
	void Start () {
		Physics.gravity = newGravity;
		// Sets the value once, then disables the component.
		enabled = false;
	}
}
