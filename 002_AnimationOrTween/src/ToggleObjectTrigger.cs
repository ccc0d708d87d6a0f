/*
 * Keeps the renderer hidden except while something is inside this object's trigger.
 */
using UnityEngine;

public class ToggleObjectTrigger : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		renderer.enabled = false;
	}
	
	void OnTriggerEnter () {
		renderer.enabled = true;
	}
	
	void OnTriggerExit () {
		renderer.enabled = false;
	}
}
