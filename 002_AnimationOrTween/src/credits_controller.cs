/*
 * Ignores input for 2 s after Start, then Submit or Back leaves the credits. With no menuManager
 * it loads the mainMenu scene; otherwise it calls goBack once releasedButton is false.
 */
using UnityEngine;

public class credits_controller : MonoBehaviour {
	
	bool anim;
	public MainMenuManager menuManager;
	
	// Use this for initialization
	void Start () {
		anim=true;
		Invoke("enableImp", 2f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(anim){
			return;
		}
		
		if(menuManager==null){
			if(cInput.GetKeyUp("Submit")){
				Application.LoadLevel("mainMenu");
			}
			
			if(cInput.GetKeyUp("Back")){
				Application.LoadLevel("mainMenu");
			}
			return;
		}
		
		if(cInput.GetKeyUp("Submit") && !menuManager.releasedButton){
			menuManager.goBack();
		}
		
		if(cInput.GetKeyUp("Back") && !menuManager.releasedButton){
			menuManager.goBack();
		}
		
		
	}
	
	void enableImp(){
		anim=false;
	}
}
