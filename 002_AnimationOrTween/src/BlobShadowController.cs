using UnityEngine;

public class BlobShadowController : MonoBehaviour {
	
	// Update is called once per frame
	void Update () 
	{	
		// Requires a parent. The shadow sits 3.6 units above it and looks straight down, with its
		// up along the parent's forward.
		transform.position = transform.parent.position + Vector3.up * 3.6f;
		
		transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.forward);
	}
}
