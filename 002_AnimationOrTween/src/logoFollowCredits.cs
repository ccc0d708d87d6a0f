/*
 * Each frame, places this object at followme's position, raised by marginZ on the y axis.
 */
using UnityEngine;

public class logoFollowCredits : MonoBehaviour 
{
	public GameObject followme;
	public float marginZ;
	
	[ExecuteInEditMode]
	void Update ()
	{
		this.transform.position = (followme.transform.position + new Vector3(0,marginZ,0f));	
	}
}
