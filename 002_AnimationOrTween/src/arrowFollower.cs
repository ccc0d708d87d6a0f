/*
 * Keeps this transform at the target's x and z and at height curHeight, or at the target's height
 * plus curHeight, with its yaw copied from the target.
 */
using UnityEngine;

public class arrowFollower : MonoBehaviour {
	
    public Transform target;
    Vector3 lePos;

    /// <summary>
    /// Cached in Start, which Unity runs before the first Update.
    /// </summary>
    Transform myT;
	public float curHeight = 1004f;

    public bool fixedAngle= true;
    Vector3 leRotation;

    public void setRadarTarget(GameObject aTarget)
    {
        target = aTarget.transform;
    }

	void Start () {
        transform.eulerAngles = new Vector3(0,0,0);
        myT = transform;
	}
	
	void Update () 
	{
        if (target==null)
            return;
		
		lePos = myT.position;

		lePos.x = target.position.x;
        if(fixedAngle)
		    lePos.y = curHeight;
        else
            lePos.y = target.position.y + curHeight;

		lePos.z = target.position.z;
        
        // When fixedAngle is off, the position is also pushed 100 units along the target's
        // forward.
        if(fixedAngle)
		    myT.position = lePos;
        else
            myT.position = lePos + target.transform.forward * 100;

		// Only yaw follows the target; pitch and roll stay at their current values.
		leRotation.x = myT.eulerAngles.x;
		leRotation.y = target.eulerAngles.y;
		leRotation.z = myT.eulerAngles.z;
		myT.eulerAngles = leRotation;

	}
}
