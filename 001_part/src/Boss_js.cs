/*
 * Moves the object forward at 5 units per second and, while it has a Target and is on screen,
 * fires three Projectile copies every 1.5 seconds, each tagged "enemyMissile": one aimed at the
 * Target and two aimed 10 units to its left and right on x.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class Boss_js : MonoBehaviour
{
	public GameObject Projectile;
	public GameObject Target;
	float previoustime;
	
	public void Update ()
	{
		transform.Translate (Vector3.forward * 5 * Time.deltaTime);
		// previoustime starts at 0, so the first volley fires as soon as Time.time passes 1.5.
		if (Target &&renderer.isVisible && Time.time > previoustime + 1.5f) {
			GameObject tempFire = Instantiate (Projectile, transform.position, Quaternion.identity) as GameObject;
			tempFire.transform.LookAt (Target.transform);
			tempFire.tag = "enemyMissile";
			 
			tempFire = Instantiate (Projectile, transform.position, Quaternion.identity) as GameObject;
			tempFire.transform.LookAt (new Vector3 (Target.transform.position.x - 10, Target.transform.position.y, Target.transform.position.z));
			tempFire.tag = "enemyMissile";

			tempFire = Instantiate (Projectile, transform.position, Quaternion.identity) as GameObject;
			tempFire.transform.LookAt (new Vector3 (Target.transform.position.x + 10, Target.transform.position.y, Target.transform.position.z));
			tempFire.tag = "enemyMissile";
			previoustime = Time.time;
		}
	}

	public void Main ()
	{
	}
}
