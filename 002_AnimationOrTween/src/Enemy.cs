/*
 * Drives the object forward at 5 units per second and fires aimed shots on a 1.5 second cooldown.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public GameObject playerShot;
	public GameObject player;
	float lastShotTime;
	void Update () {
		 transform.Translate (Vector3.forward * 5 * Time.deltaTime);

		// No shot while off-screen or with no player set.
		if(player && renderer.isVisible && Time.time > lastShotTime + 1.5f){
			GameObject shot = Instantiate(this.playerShot, transform.position, Quaternion.identity) as GameObject;
			shot.transform.LookAt(player.transform);
			shot.tag = "ClonedEnemy";
			lastShotTime = Time.time;
		}
	}
}
