using UnityEngine;

public class fireworker : MonoBehaviour {

	public GameObject firework;

	// Use this for initialization
	void Start () {
		// Each launch reschedules itself, so this call plus the nine Invokes run ten independent
		// launch chains.
		launchFirework();

		//start launching fireworks at random time intervals
		Invoke("launchFirework",Random.Range(1,5));
		// The integer overload excludes the maximum; this delay is 1 to 8 seconds.
		Invoke("launchFirework",Random.Range(1,9));
		Invoke("launchFirework",Random.Range(1,10));
		Invoke("launchFirework",Random.Range(1,10));
		Invoke("launchFirework",Random.Range(1,10));
		Invoke("launchFirework",Random.Range(1,10));
		Invoke("launchFirework",Random.Range(1,10));
		Invoke("launchFirework",Random.Range(1,10));
		Invoke("launchFirework", Random.Range(1,5));

	}
	
	void launchFirework () {
		//create a firework at a random position
		GameObject.Instantiate(firework, new Vector3(Random.Range(-25,25), Random.Range(-10,20), Random.Range(1,10)), Quaternion.identity);
		// The float overload includes both ends: 1 to 3.2 seconds.
		Invoke("launchFirework",Random.Range(1f,3.2f));
	}
}
