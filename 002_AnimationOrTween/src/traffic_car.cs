/*
 * Keeps a traffic car snapped to the ground below it every frame, turns its front wheels while it
 * moves, and handles hits from layer 10 objects. Such a trigger or collision messages this object,
 * spawns pooled explosion effects, and asks the traffic_manager given to SetTrafMan to reposition
 * the car. Start makes the rigidbody kinematic, so physics does not move the car.
 */
using UnityEngine;

public class traffic_car : MonoBehaviour {

	public float traffDestroyMultiplier = 1f;

	public Renderer myRen;
	public Transform wheelFL_Tran;
	public Transform wheelFR_Tran;
	public Transform explosionPre;
	public Transform smokePre;
	private Transform myTrans;
	private GameObject myGameObject;
	
        private RaycastHit groundHit;
        private Vector3 oldCarPos3;
        private Rigidbody rbody;
        private LayerMask lmask;
        private Vector3 down;
	private iMove aVehMove;
	private Vector3 posStore;
	private bool crashHandled = false;
	
	private traffic_manager trafManRef;
	
	private Camera maCam;
	
	private bool hasExploded;
	private MyCollision myCollision;
	private Transform eTran;
	
	// Use this for initialization
	void Start () {
		maCam = Camera.main;
                myTrans = transform;
                myGameObject = this.gameObject;
                aVehMove = myGameObject.GetComponent<iMove>();
                // down holds the car's up vector from Start; the ray starts 3 units along it and
                // casts the other way, up to 200 units, against layer 8 only.
                down = myTrans.up;
                rbody = GetComponent<Rigidbody>();
                rbody.isKinematic = true;
                lmask = 1 << 8;
	}
	
	void SetTrafMan(traffic_manager aTraf){
		trafManRef = aTraf;
	}

        void LateUpdate()
        {
            if (Physics.Raycast(myTrans.position + down * 3, -down, out groundHit, 200, lmask))
            {

		oldCarPos3 = myTrans.position;
		// The car sits 0.3 below the ground hit.
		oldCarPos3.y = groundHit.point.y - 0.3f;
		myTrans.position = oldCarPos3;

		Quaternion q = 	Quaternion.FromToRotation(Vector3.up, groundHit.normal);
		// Keeps yaw only, then tilts by the rotation that takes world up onto the ground normal,
		// so the car follows the slope without losing its heading.
		myTrans.rotation =  Quaternion.Euler(0.0f, myTrans.eulerAngles.y, 0.0f);
		myTrans.rotation  = q *  myTrans.rotation;
            }
				
		if(posStore != myTrans.position){
				
		// Turns a fixed 10 degrees per frame whenever the position changed, whatever the speed.
		wheelFL_Tran.Rotate(10,0,0);
		wheelFR_Tran.Rotate(10,0,0);

				
			
		}
		posStore = myTrans.position;
		
	}
	
	
	//called when another object hits this one
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.layer == 10){
                myGameObject.SendMessage(jg.fL());
			
            oldCarPos3 = myTrans.position; 
            // Effects spawn at the car's x and z but at the other object's height.
            oldCarPos3.y = other.transform.position.y;
			
            eTran = PoolManager.Pools[jg.eL()].Spawn(explosionPre);
            eTran.position = oldCarPos3;
            eTran.rotation = myTrans.rotation;
            // The pooled explosion must carry a Rigidbody, since its rigidbody is used without a
            // check.
            eTran.rigidbody.AddForce(Vector3.up * 10f, ForceMode.Acceleration);

            eTran = PoolManager.Pools[jg.eL()].Spawn(smokePre);
            eTran.position = oldCarPos3; 
            eTran.rotation = myTrans.rotation;
		
			destroyCar();
		}
    
    }
	
	//called when another object collides with this one
	void OnCollisionEnter (Collision collision){

		if(collision.collider.gameObject.layer == 10){
			// crashHandled limits this to one run; nothing here resets it.
			if(!crashHandled){
                myGameObject.SendMessage(jg.fL());
                crashHandled = true;

			eTran = PoolManager.Pools[jg.eL()].Spawn(explosionPre);
			eTran.position =  myTrans.position ;
			eTran.rotation = myTrans.rotation;
            		eTran.rigidbody.AddForce(Vector3.up * 5f, ForceMode.Acceleration);

			destroyCar();
			
			//trying to get impact into account
			Vector3 c_pos = Vector3.zero;
			Vector3 c_nrm = Vector3.zero;
			foreach (ContactPoint c in collision.contacts)
			{
			    c_pos += c.point;
			    c_nrm += c.normal;
			}				
			c_pos /= collision.contacts.Length;
			c_nrm /= collision.contacts.Length;
			
			float DirectionTaken = Vector3.Dot(c_nrm, collision.relativeVelocity.normalized);
				
			// Pushes the explosion along the collision's relative velocity direction at the mean
			// contact point, scaled by traffDestroyMultiplier.
			eTran.rigidbody.AddForceAtPosition((collision.relativeVelocity.normalized) * traffDestroyMultiplier , c_pos, ForceMode.Acceleration);
			
			crashHandled = true;
		}
		}
	}
	
	private void destroyCar(){
		// With no manager set, the car is left where it is.
		if(trafManRef != null) trafManRef.RepositionCar(myGameObject);
	}
	
}
