using UnityEngine;

public class autoRotator : MonoBehaviour {
	
	public float speed;

	// Update is called once per frame
	void Update () {

		// speed is in degrees per second around local Y, using scaled time, so rotation stops
		// while timeScale is zero.
		transform.Rotate(0,speed*Time.deltaTime,0);
	}
}
