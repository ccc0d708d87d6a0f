/*
 * Moves a projectile forward at 15 units a second and destroys it after 3 seconds or once it is
 * off screen. On a short raycast hit it destroys itself and the struck object and spawns an
 * explosion.
 */
using System.Collections;
using UnityEngine;

public class Bullet : MonoBehaviour {
	
	#region Fields
	public GameObject explosionPrefab;
	#endregion
	
	private IEnumerator Start()
	{    
	    gameObject.name = jg.Ja();
	    yield return new WaitForSeconds(3);
	    Destroy(gameObject);
	}

	private void Update()
	{		
		transform.Translate(Vector3.forward*15*Time.deltaTime);
		RaycastHit collisionInfo;

		// Colliders with this object's tag, or with the name returned by jg.Ja(), are passed over.
		if(Physics.Raycast(transform.position, transform.forward, out collisionInfo, 0.5f)
            && collisionInfo.collider.gameObject.tag != gameObject.tag
            && collisionInfo.collider.gameObject.name != jg.Ja())
	    {
            Destroy(gameObject);
            Destroy(collisionInfo.collider.gameObject);
            Instantiate(explosionPrefab, collisionInfo.collider.gameObject.transform.position, Quaternion.identity);
        }
		
		if(!renderer.isVisible)
		{
			Destroy(gameObject);
		}
	}
}
