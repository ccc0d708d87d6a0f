/*
 * Plays the attached audio three seconds after start, then repeatedly at random intervals of 5 to
 * 14 whole seconds.
 */
using UnityEngine;

public class mooControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("moo", 3f);
	}
	
	void moo(){
		audio.Play();
		CancelInvoke("moo");
		Invoke("moo", Random.Range(5, 15));
	}
}
