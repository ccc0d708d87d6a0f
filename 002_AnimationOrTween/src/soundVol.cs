using UnityEngine;

/// <summary>
/// Holds a volume value; its methods have no body.
/// </summary>
public class soundVol : MonoBehaviour {
	private float myVol;
	
	// Use this for initialization
	void Start () {
	}
	
	private void updateVol() {
	}
}
