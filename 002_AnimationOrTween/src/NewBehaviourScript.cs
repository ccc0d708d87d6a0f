/*
 * An empty MonoBehaviour whose Start and Update have no body.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
