/*
 * Moves a boss forward at 5 units a second. While a player is assigned and the boss is on screen,
 * it fires a three-shot volley every 1.5 seconds: one bullet aimed at the player and two aimed 10
 * units to either side along world x.
 */
using UnityEngine;


public class Boss : MonoBehaviour {

	#region Fields
	public GameObject projectilePrefab;
	public GameObject Player;
	private float timer;
    #endregion

	private void Update () 
	{
		transform.Translate(Vector3.forward * 5 * Time.deltaTime); // right in front

		if(Player && renderer.isVisible && Time.time > (timer + 1.5f))
		{
			// front
			GameObject bullet = Instantiate(projectilePrefab, transform.position, Quaternion.identity) as GameObject;
            bullet.transform.LookAt(Player.transform);
			bullet.tag = jg.JA();

			// left
			bullet = Instantiate(projectilePrefab, transform.position, Quaternion.identity) as GameObject;
			Vector3 leftTarget = new Vector3( Player.transform.position.x - 10, Player.transform.position.y, Player.transform.position.z );
			bullet.transform.LookAt(leftTarget);
			bullet.tag = jg.JA();

			// right
			bullet = Instantiate(projectilePrefab, transform.position, Quaternion.identity) as GameObject;
			Vector3 rightTarget = new Vector3( Player.transform.position.x + 10, Player.transform.position.y, Player.transform.position.z );
			bullet.transform.LookAt(rightTarget);
			bullet.tag = jg.JA();

			// Stamping the fire time spaces the volleys. Because timer starts at 0, the first
			// volley waits for 1.5 seconds of game time.
			this.timer = Time.time;
		}
	}
}
