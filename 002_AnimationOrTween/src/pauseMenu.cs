using UnityEngine;

/// <summary>
/// The in-race pause panel behind the pause menu that MainMenuManager.SetupInGame builds. The HUD's
/// pause button pauses; the menu's entries act on the race through the race's controller object (the
/// popups and time scale are gameController's) and on the menu manager's object for the options menu.
/// </summary>
public class pauseMenu : MonoBehaviour {
	
	public GameObject pauseGroup;		// the pause panel with its menu, shown while paused
	public GameObject raceController;	// the race's _GameController object
	public GameObject menuManager;		// the object holding the MainMenuManager
	
	public void pause(){
		pauseGroup.SetActiveRecursively(true);
		Time.timeScale=0.0f;
		menuManager.SendMessage("doRaceMenuSetup");
	}
	
	public void resume(){
		pauseGroup.SetActiveRecursively(false);
		raceController.SendMessage("NormalTime");
	}
	
	public void restart(){
		raceController.SendMessage("restartButton");
	}
	
	public void showOptions(){
		menuManager.SendMessage("options");
	}
	
	public void exitGame(){
		raceController.SendMessage("exitButton");
	}
}
