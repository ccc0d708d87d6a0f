using UnityEngine;

/// <summary>
/// Keeps its object on a target: the audio listener rides on the player's car, and a road position
/// collider on each AI car. gameController hands the target on with the message setNewTarget.
/// </summary>
public class targetFollower : MonoBehaviour {
	
	public Transform target;
	
	public void setNewTarget(Transform aTarget){
		target = aTarget;
	}
	
	public void setNewTarget(GameObject aTarget){
		target = aTarget.transform;
	}
	
	void LateUpdate(){
		if(target == null){
			return;
		}
		transform.position = target.position;
		transform.rotation = target.rotation;
	}
}
