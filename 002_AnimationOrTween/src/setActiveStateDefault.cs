using UnityEngine;

/// <summary>
/// Sets the object's active state from the inspector when the scene starts.
/// </summary>
public class setActiveStateDefault : MonoBehaviour {
	public bool ckState;
	// Use this for initialization
	void Start () {
		//setup state 
		gameObject.active = ckState;
	}
}
