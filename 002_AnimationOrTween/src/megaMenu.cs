/*
 * Shows a loading object for slideDelay seconds, then activates the menu at startMenu and sends it
 * initMenu. setMenu swaps the active menu, and hideAll deactivates every menu and stops the
 * press-start image.
 */
using UnityEngine;

public class megaMenu : MonoBehaviour {
	
	public int slideDelay = 4;
	
	public GameObject loadingObj;
	
	public GameObject[] ArrayOfMenus;
	
	public int currentMenu;
	public int startMenu;
	
	public Texture press_start;
	
	public mudMenu mud;
	
	bool doPressButton;
	
	/// <summary>
	/// Scales a 1024x768 layout; the 160x92 image at x=860 ends at x=1020, inside that width.
	/// </summary>
	void OnGUI(){
			
		// take screen width and height into account
		GUI.matrix = Matrix4x4.TRS(
			Vector3.zero,
			Quaternion.identity,
			new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1));
		
		if(!doPressButton){	
			GUI.DrawTexture(new Rect(860, 550, 160,92),press_start);
		}
	}
	
	// Use this for initialization
	void Start () {
		
		if(null!=loadingObj){
			loadingObj.SetActiveRecursively(true);
			
			// With a loading object, the first menu appears only after slideDelay seconds (4 by
			// default).
			Invoke("Init",slideDelay);
		}
		
		else{			
			Init();
		}
		
	}
	
	// initalize the intial menu state
	void Init()
	{
		if(null!=loadingObj){
			loadingObj.SetActiveRecursively(false);
		}
		
		ArrayOfMenus[startMenu].SetActiveRecursively(true);
		ArrayOfMenus[startMenu].SendMessage("initMenu");
		currentMenu = startMenu;
	}
	
	public void setMenu(int aNum)
	{
		mud.showMenu();
		
		ArrayOfMenus[currentMenu].SetActiveRecursively(false);
		ArrayOfMenus[aNum].SetActiveRecursively(true);
		ArrayOfMenus[aNum].SendMessage("initMenu");
		
		currentMenu = aNum;
	}
	
	public void hideAll(){
		// Nothing shown here sets doPressButton back to false, so the press-start image stays
		// hidden from then on.
		doPressButton = true;
		mud.hideMenu();
		
		for(int i=0, count=ArrayOfMenus.Length; i<count; ++i){
			ArrayOfMenus[i].SetActiveRecursively(false);
		}
	}
}
