using UnityEngine;

public class ChooseTruckSkin : MonoBehaviour {
	
	public GameObject model;
	
	public Material mat1;
	public Material mat2;
	public Material mat3;
	public Material mat4;
	public Material mat5;
	public Material mat6; 
	public Material mat7; 
	public Material mat8; 
	public Material mat9; 
	public Material mat10; 
	
	// Use this for initialization
	void Start () {
		}
	
	// Update is called once per frame
	void Update () {
		
		// Applied every frame, so this always forces mat8 and overrides any other material change.
		model.renderer.material=mat8;
		
	}
}
