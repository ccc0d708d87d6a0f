/*
 * Runs the front-end and pause menus by rebuilding one megaMudMenu. Each setup method clears it,
 * adds label and action pairs, sets the back action and calls InitMenu. The action strings are the
 * names of methods in this class, so they must stay in step with those names, and these methods
 * chain the menus together. Start finds or creates the user and level managers and picks the first
 * menu from levelNum. Scene changes show the loading screen and load after lengthOfLoadingScreen
 * seconds, gated by releasedButton. Settings go to PlayerPrefs and, when a _GameController object
 * exists, are pushed to it at once.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour {

	public UIFlannelManager boardUI;
	public UIScrollList myList;
	public UIScrollList allLevelMenu;
	public levelManager level_manager;
	public UserManager userManager;
	public popupController popup_controller;
	/// <summary>
	/// Chooses what popup_yesButton does: 0 quits (set by exitGame) and 1 clears the save data (set
	/// by confirmClearSaves).
	/// </summary>
	public int modeFlag;
	private int raceLevelNum;
	// The track picker's name for raceLevelNum.
	public int selectedLevel {
		get { return raceLevelNum; }
		set { raceLevelNum = value; }
	}
	public sceneLoader a_loader;
	public GameObject gameInstructions;
	public GameObject instructionsManager;
	public GameObject loading_Menu;
	public GameObject race_Managers_Prefab;
	public carSelectMenuController carInUseUI;
	public bool quickRace;
	public megaMudMenu myMenu;
	public int goFullScreen = 0;
	public VideoOptionsGUI videoOpts;
	/// <summary>
	/// Navigation gate: while it is true, the guarded go* methods return at once. Start sets it and
	/// removeDelay clears it one second later. Each navigation sets it again, so repeated presses
	/// start only one scene load until the next scene's Start runs the timer again.
	/// </summary>
	public bool releasedButton = true;
	public pauseMenu pauseMenuObject;
	// While true, a megaMudMenu set to touch-like controls ignores its input.
	public bool kIsPaused;
	public GUISkin MyGUISkin;
	/// <summary>
	/// Picks the startup path in Start: 0 builds the main menu, 1 builds the options menu, and 69
	/// skips both the manager setup and any menu. Any other value runs only the setup.
	/// </summary>
	public int levelNum;
	
	/// <summary>
	/// Seconds between showing the loading screen and the scene load it covers.
	/// </summary>
	private float lengthOfLoadingScreen = 2.0f;
	private GameObject tempObj;
	public gameController gameController;
	private MusicPlayer myMusicPlayer;
	
	
	private void removeDelay(){
		releasedButton = false;
	}
	
	// Use this for initialization
	void Start () {
		
		// Blocks navigation for the first second of the scene, until removeDelay runs.
		releasedButton = true;
		
		Invoke("removeDelay", 1.0f);
		
		cInput.mygui = MyGUISkin;
		
		Debug.Log("LevelNum ="+levelNum);
		
		if(levelNum != 69){
		
			// A paused race left by its menu leaves time stopped; the front end runs at normal time.
			fixTime();
			
			// create the persistent objec on the scene
			Invoke("MenuMusicStart",2.0f);  // 2 second delay on music
			
			// Reuses an existing object named UserManager. A new instance gets that name so later
			// lookups by name find it instead of making another.
			GameObject userMgr = GameObject.Find("UserManager");
			if(userMgr == null){
				userMgr = (GameObject)Instantiate(race_Managers_Prefab);
				userMgr.name = "UserManager";
			}
			
			userManager = (UserManager)FindObjectOfType(typeof(UserManager));
			userManager.saveData();
			
			GameObject levelMgr = GameObject.Find(Helper.PARAMETER_PREDATACONTROLLER);
			if(levelMgr == null){
				Instantiate(instructionsManager);
			}
			
			// Found by type rather than by name; the calls below assume one exists in the scene.
			level_manager = (levelManager)FindObjectOfType(typeof(levelManager));
			
			level_manager.setUserManager(userManager);
			
			level_manager.Init();
			
			Debug.Log("\tinit level manager!!!\n\n");
			
			// Puts the user manager object under the level manager in the hierarchy, so it moves
			// with it and is destroyed with it.
			userMgr.transform.parent = level_manager.transform;
			
			Invoke("doLoadingMenu",2);
		}
		
		switch(levelNum)
		{
			case 0:
				setupMainMenu();
			break;
			
			case 1:
				setupOptionsMenu();
			break;
			
			case 69:
			break;
		}
	}
	
	/// <summary>
	/// Run two seconds after Start, with the persistent managers set up. sceneLoader.Start has already
	/// put the loading screen away, so one that a choice brought up since stays until its load.
	/// </summary>
	private void doLoadingMenu(){
	}
	
	/// <summary>
	/// Runs through Invoke two seconds into Start, and does nothing when the scene has no
	/// MusicPlayer.
	/// </summary>
	public void MenuMusicStart()
	{
		myMusicPlayer = (MusicPlayer)FindObjectOfType(typeof(MusicPlayer));

		if(null!=myMusicPlayer)
		{
			myMusicPlayer.PlayMenu();
		}
	}
	
	/// <summary>
	/// Pause menu for a race: resume, restart, options and quit all go to pauseMenuObject, and back
	/// resumes the race.
	/// </summary>
	public void SetupInGame()
	{
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_PLAY","goResumeRace");
		
		myMenu.AddMenuOption("MAIN_MENU_RESTART","goRestartRace");
		
		myMenu.AddMenuOption("MAIN_MENU_OPTIONS","goInGameOptions");
		
		myMenu.AddMenuOption("RACE_MENU_QUIT_RACE","goExitInGame");
		
		myMenu.AddBackOption("goResumeRace");
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// Back on the main menu asks to quit, the same as the Exit option.
	/// </summary>
	private void setupMainMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_PLAY","loadCareer");
		
		myMenu.AddMenuOption("MAIN_MENU_QUICK_RACE","loadQuickRace");
		
		myMenu.AddMenuOption("MAIN_MENU_INSTRUCTIONS","loadInstructions1");
		
		myMenu.AddMenuOption("RACE_MENU_OPTIONS","options");
		
		myMenu.AddMenuOption("MAIN_MENU_CREDITS","goCredits");
		
		myMenu.AddMenuOption("MAIN_MENU_EXIT","exitGame");
		
		myMenu.AddBackOption("exitGame");
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// Shows the cursor, unlike most menus. With levelNum 69 the audio and detail entries give way
	/// to one entry that runs goBack.
	/// </summary>
	private void setupOptionsMenu(){
		
		Screen.showCursor = true;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_CONTROLS","setupControlOptions");
		
		myMenu.AddMenuOption("MAIN_MENU_MCK","setupMouseMenu");
		
		myMenu.AddMenuOption("MAIN_MENU_TL","goScreenRes");
		
		if(levelNum != 69){
		
			myMenu.AddMenuOption("MAIN_MENU_AUDIO","setupAudioOptionsMenu");
			
			myMenu.AddMenuOption("MAIN_MENU_RACING_SETTINGS","setupDetailOptionsMenu");
			
			myMenu.AddBackOption("setupDetailOptionsMenu");
		}
		
		else{
			myMenu.AddMenuOption("MAIN_MENU_RACING_SETTINGS","goBack");
			
			myMenu.AddBackOption("goBack");
		}
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// Mouse and sensitivity choices save their setting and return to this menu.
	/// </summary>
	private void setupControlOptions(){
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_KEYS","goControls");
		
		myMenu.AddMenuOption("MAIN_MENU_MOUSE","setupMouseMenu");
		
		myMenu.AddMenuOption("MAIN_MENU_TILT","setupSensitivityMenu");
		
		myMenu.AddMenuOption("RACE_MENU_OPTIONS","options");
		
		myMenu.AddBackOption("options");
		
		myMenu.InitMenu();
	}
	
	private void setupMouseMenu(){
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_MOUSE_ON","mouseOn");
		myMenu.AddMenuOption("MAIN_MENU_MOUSE_OFF","mouseOff");
		
		myMenu.AddMenuOption("RACE_MENU_OPTIONS","options");
		
		myMenu.AddBackOption("options");
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// Six steering steps, each stored as STEER_SENSITIVITY: 20, 40, 70, 130, 200 and 250.
	/// </summary>
	private void setupSensitivityMenu(){
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_low","lowSensitivity");
		
		myMenu.AddMenuOption("MAIN_MENU_LOW_MORE","lowSensitivity2");
				
		myMenu.AddMenuOption("MAIN_MENU_medium","mediumSensitivity");
		
		myMenu.AddMenuOption("MAIN_MENU_MEDIUM_MORE","mediumSensitivity2");

		myMenu.AddMenuOption("MAIN_MENU_HIGH","highSensitivity");
				
		myMenu.AddMenuOption("MAIN_MENU_HIGH_MORE","highSensitivity2");

		myMenu.AddMenuOption("RACE_MENU_OPTIONS","setupControlOptions");
		
		myMenu.AddBackOption("setupControlOptions");
		
		myMenu.InitMenu();
	}

	/// <summary>
	/// Stores 1 in MOUSE_STEER_ON, calls mouseSteer on the game controller when one is found, then
	/// shows the controls menu.
	/// </summary>
	private void mouseOn(){
		
		PlayerPrefs.SetInt("MOUSE_STEER_ON",1);
		
		tempObj = GameObject.Find("_GameController");
		
		// If no _GameController object exists, gameController keeps whatever it held before (an
		// inspector value or an earlier lookup), and that is the object called below.
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.mouseSteer();
		}
		
		setupControlOptions();
	}
	
	/// <summary>
	/// Same steps as mouseOn, storing 0.
	/// </summary>
	private void mouseOff(){
		
		PlayerPrefs.SetInt("MOUSE_STEER_ON",0);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.mouseSteer();
		}
		
		setupControlOptions();
	}
	
	/// <summary>
	/// Every sensitivity step follows the same pattern: save the value, refresh the game controller
	/// found through sensitivity(), then return to the controls menu.
	/// </summary>
	private void lowSensitivity(){
		
		PlayerPrefs.SetFloat("STEER_SENSITIVITY",20.0f);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.sensitivity();
		}
		
		setupControlOptions();
	}
	
	private void lowSensitivity2(){
		
		PlayerPrefs.SetFloat("STEER_SENSITIVITY",40.0f);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.sensitivity();
		}
		
		setupControlOptions();
	}
	
	private void mediumSensitivity(){
		
		PlayerPrefs.SetFloat("STEER_SENSITIVITY",70.0f);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.sensitivity();
		}
		
		setupControlOptions();
	}
	
	private void mediumSensitivity2(){
		
		PlayerPrefs.SetFloat("STEER_SENSITIVITY",130.0f);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.sensitivity();
		}
		
		setupControlOptions();
	}
	
	private void highSensitivity(){
		
		PlayerPrefs.SetFloat("STEER_SENSITIVITY",200.0f);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.sensitivity();
		}
		
		setupControlOptions();
	}
	
	private void highSensitivity2(){
		
		PlayerPrefs.SetFloat("STEER_SENSITIVITY",250.0f);
		
		tempObj = GameObject.Find("_GameController");	
		
		if(tempObj!=null){
			gameController = tempObj.GetComponent<gameController>();
		}
		
		if(gameController != null){
			gameController.sensitivity();
		}
		
		setupControlOptions();
	}

	/// <summary>
	/// Reached only through the yes answer of the clear-saves popup.
	/// </summary>
	private void clearSaves(){
		userManager.resetUserData();
	}

	private void setupAudioOptionsMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("Audio - Music","setupMusicOptionsMenu");
		
		myMenu.AddMenuOption("Audio - Media Player","setupMediaPlayerOptionsMenu");

		myMenu.AddMenuOption("Back","options");
		
		myMenu.AddBackOption("options");
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// The music player's options: shuffle on or off for the tracks it plays in a race.
	/// </summary>
	private void setupMediaPlayerOptionsMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("Shuffle - ON","shuffleON");
		
		myMenu.AddMenuOption("Shuffle - OFF","shuffleOFF");

		myMenu.AddMenuOption("Back","setupAudioOptionsMenu");
		
		myMenu.AddBackOption("setupAudioOptionsMenu");
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// Changes only the MusicPlayer that is running; nothing is written to PlayerPrefs.
	/// </summary>
	private void shuffleON(){
		((MusicPlayer)FindObjectOfType(typeof(MusicPlayer))).shuffle = true;
		setupAudioOptionsMenu();
	}
	
	private void shuffleOFF(){
		((MusicPlayer)FindObjectOfType(typeof(MusicPlayer))).shuffle = false;
		setupAudioOptionsMenu();
	}
	
	/// <summary>
	/// Closes the resolution panel first, so it does not stay open over this menu.
	/// </summary>
	private void setupVideoOptionsMenu(){
		
		hideScreenResMenu();
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_VIDEO_RES","goScreenRes");
		
		myMenu.AddMenuOption("MAIN_MENU_VIDEO_DETAIL","setupDetailOptionsMenu");
		
		myMenu.AddMenuOption("MAIN_MENU_VIDEO_POST","setupPostOptionsMenu");

		myMenu.AddMenuOption("Back","options");
		
		myMenu.AddBackOption("options");
		
		myMenu.InitMenu();
	}
	
	private void setupMusicOptionsMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("Music - ON","musicON");
		
		myMenu.AddMenuOption("Music - OFF","musicOFF");

		myMenu.AddMenuOption("Back","setupAudioOptionsMenu");
		
		myMenu.AddBackOption("setupAudioOptionsMenu");
		
		myMenu.InitMenu();
	}
	
	private void setupSFXOptionsMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("Sound - ON","soundON");
		
		myMenu.AddMenuOption("Sound - OFF","soundOFF");

		myMenu.AddMenuOption("Back","setupAudioOptionsMenu");
		
		myMenu.AddBackOption("setupAudioOptionsMenu");
		
		myMenu.InitMenu();
	}
	
	private void setupPostOptionsMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();
		
		myMenu.AddMenuOption("MAIN_MENU_OPTIONS_POST_ON","effectsON");
		
		myMenu.AddMenuOption("MAIN_MENU_OPTIONS_POST_OFF","effectsOFF");

		myMenu.AddMenuOption("Back","options");
		
		myMenu.AddBackOption("options");
		
		myMenu.InitMenu();
	}
	
	private void setupDetailOptionsMenu(){
		
		Screen.showCursor = false;
		
		myMenu.ClearAll();

		myMenu.AddMenuOption("MAIN_MENU_OPTIONS_AUTO","autodetail");
		
		myMenu.AddMenuOption("MAIN_MENU_OPTIONS_HIGH","highdetail");
		
		myMenu.AddMenuOption("MAIN_MENU_OPTIONS_MED","mediumdetail");
		
		myMenu.AddMenuOption("MAIN_MENU_OPTIONS_LOW","lowdetail");
		
		myMenu.AddMenuOption("Back","options");
		
		myMenu.AddBackOption("options");
		
		myMenu.InitMenu();
	}
	
	/// <summary>
	/// Undoes goScreenRes: disables the resolution panel, hides the cursor and keeps the cInput
	/// menu closed.
	/// </summary>
	public void hideScreenResMenu(){
		
		videoOpts.enabled = false;
		
		videoOpts.menuActive = false;
		
		Screen.showCursor = false;
		
		cInput.ShowMenu(false);
	}
	
	/// <summary>
	/// Sets MUTE_SOUND to 0 (sound on) when it is unset, then applies the stored state to the audio
	/// listener.
	/// </summary>
	private void checkSound(){
		if(!PlayerPrefs.HasKey("MUTE_SOUND")){
			PlayerPrefs.SetInt("MUTE_SOUND",0);
		}
		
		if(PlayerPrefs.GetInt("MUTE_SOUND") == 0){
			soundForceON();
		}
		else{
			soundForceOFF();
		}
	}
	
	/// <summary>
	/// Sets MUTE_MUSIC only when it is unset, so an existing value is kept. The starting value is 1
	/// here and 0 in soundForceOFF.
	/// </summary>
	private void soundForceON(){
		PlayerPrefs.SetInt("MUTE_SOUND",0);
		AudioListener.pause = false;
		
		if(!PlayerPrefs.HasKey("MUTE_MUSIC")){
			PlayerPrefs.SetInt("MUTE_MUSIC",1);
		}
	}
	
	private void soundForceOFF(){
		PlayerPrefs.SetInt("MUTE_SOUND",1);
		AudioListener.pause = true;
		
		if(!PlayerPrefs.HasKey("MUTE_MUSIC")){
			PlayerPrefs.SetInt("MUTE_MUSIC",0);
		}
	}
	
	/// <summary>
	/// Shows the resolution panel with a cursor and closes the cInput menu, so only one of the two
	/// is open.
	/// </summary>
	private void goScreenRes(){
		
		Screen.showCursor = true;
		
		videoOpts.enabled = true;
		
		videoOpts.menuActive = true;
		
		cInput.ShowMenu(false);
	}
	
	/// <summary>
	/// Detail choices store 0 to 3 in graphicsQualityDetail. Auto and high both select
	/// QualityLevel.Beautiful; medium selects Good and low selects Fastest.
	/// </summary>
	private void autodetail()
	{
		PlayerPrefs.SetInt("graphicsQualityDetail",0);
		
		QualitySettings.currentLevel = QualityLevel.Beautiful; 
		
		setupOptionsMenu();	
	}
	
	private void highdetail()
	{
		PlayerPrefs.SetInt("graphicsQualityDetail",1);
		
		QualitySettings.currentLevel = QualityLevel.Beautiful; 
		
		setupOptionsMenu();	
	}
	
	private void mediumdetail()
	{
		PlayerPrefs.SetInt("graphicsQualityDetail",2);
		
		QualitySettings.currentLevel = QualityLevel.Good; 
		
		setupOptionsMenu();	
		
		
	}
	
	private void lowdetail()
	{
		PlayerPrefs.SetInt("graphicsQualityDetail",3);
		
		QualitySettings.currentLevel = QualityLevel.Fastest; 
		
		setupOptionsMenu();		
	}
	
	/// <summary>
	/// Volume goes through SoundManager rather than PlayerPrefs; 1 is on and 0 is off.
	/// </summary>
	private void musicON(){
		SoundManager.instance.SetMUSICVOL(1f);
		setupAudioOptionsMenu();
	}
	
	private void musicOFF(){
		SoundManager.instance.SetMUSICVOL(0);
		
		setupAudioOptionsMenu();
	}
	
	private void soundON(){
		SoundManager.instance.SetSFXVOL(1f);
		setupAudioOptionsMenu();
	}
	
	private void soundOFF(){
		SoundManager.instance.SetSFXVOL(0);
		setupAudioOptionsMenu();
	}
	
	/// <summary>
	/// Stores 0 for on and 1 for off, the reverse of the label. The main camera gets the message
	/// only outside the mainMenu scene.
	/// </summary>
	private void effectsON(){
		
		PlayerPrefs.SetInt("SKYBOX_MUSIC_VISUALIZER",0);
		
		if(Application.loadedLevelName != "mainMenu"){
			
			Debug.Log("\nEnable Skybox!!!!!!!\n");
			
			Camera.main.SendMessage("skyBoxOn");
		}
		
		setupOptionsMenu();
	}
	
	private void effectsOFF(){	
		PlayerPrefs.SetInt("SKYBOX_MUSIC_VISUALIZER",1);
		
		if(Application.loadedLevelName != "mainMenu"){
			
			Debug.Log("\nDISABLE Skybox!!!!!!!\n");
			
			Camera.main.SendMessage("skyBoxOff");
		}
		
		setupOptionsMenu();
	}
	
	/// <summary>
	/// Opens the cInput menu with a cursor and rebuilds the options menu beneath it.
	/// </summary>
	private void goControls(){
		
		Screen.showCursor = true;
		
		cInput.ShowMenu(true);
		
		setupOptionsMenu();
	}
	
	/// <summary>
	/// Exit and back on the main menu both arrive here. It sets modeFlag to 0, shows the quit popup
	/// and locks the menu until a popup button answers.
	/// </summary>
	private void exitGame(){
		
		modeFlag = 0;
		
		Screen.showCursor = true;
		
		cInput.ShowMenu(false);
		
		showConfirmExitPopup();
		
		myMenu.setMenuLock(true);
	}
	
	private void confirmClearSaves(){
		
		myMenu.setMenuLock(true);
		
		modeFlag = 1;
		
		popup_controller.ShowPopup("Clear game save?",0,this.gameObject);
		
	}
	
	private void showConfirmExitPopup(){
		if(null!=popup_controller){
			popup_controller.ShowPopup("Quit Game?",0,this.gameObject);	
		}
	}
	
	private void credits(){		
		goCredits();
	}
	
	private void options(){
		setupOptionsMenu();
	}
	
	private void fixTime(){
		Time.timeScale = 1.0f;
	}
	
	/// <summary>
	/// Yes answer of the popups opened here; modeFlag picks the action.
	/// </summary>
	public void popup_yesButton(){
	
		switch(modeFlag)
		{
			case 0:
			
				popup_controller.HidePopup();
				Application.Quit();
				
			break;
			
			
			case 1:
				
				popup_controller.HidePopup();
				
				myMenu.setMenuLock(false);
			
				// Unlocks the menu, clears the saves and rebuilds the main menu, so the player is
				// back at the start.
				clearSaves();
				
				setupMainMenu();
				
			break;
			
			
		}
	}
	
	/// <summary>
	/// Both popups close the same way: hide the popup, hide the cursor and unlock the menu.
	/// </summary>
	public void popup_noButton(){
		Screen.showCursor = false;
		popup_controller.HidePopup();
		myMenu.setMenuLock(false);
	}
	
	public void doRaceMenuSetup()
	{
		SetupInGame();
	}
	
	public void goResumeRace(){
		Screen.showCursor = false;
		pauseMenuObject.resume();
	}
	
	public void goRestartRace(){
		Screen.showCursor = false;
		pauseMenuObject.restart();
	}
	
	public void goInGameOptions(){
		pauseMenuObject.showOptions();
	}
	
	public void goExitInGame(){		
		pauseMenuObject.exitGame();
	}
	
	
	/// <summary>
	/// Goes back according to the loaded scene. mainMenu and obnotro_level_select go to the main
	/// menu. obnotro_main_level_select goes to quick race or career according to
	/// level_manager.quickRaceMode. The car select scene goes to goCarSelect. Any other scene loads
	/// mainMenu at once, with no loading screen.
	/// </summary>
	public void goBack(){
		
		if(releasedButton){
			return;
		}
		
		string strLevelName = Application.loadedLevelName;
		
		switch (strLevelName) 
		{
			case "mainMenu":
				goMainMenu();
			break;
			
			case "obnotro_level_select":
				goMainMenu();
			break;
			
			case "obnotro_main_level_select":
				if(level_manager.quickRaceMode){
					goQuickRaceMenu();
				}
				
				else{
					goCareerMenu();
				}
			break;
			
			case "braremex_carselectScene":{
				goCarSelect();
			break;
			}
			
			default:
				Application.LoadLevel("mainMenu");
			break;
		}
	}
	
	
	/// <summary>
	/// Back from car select, chosen by quickRace.
	/// </summary>
	public void goBackCar(){
		
		if(releasedButton){
			return;
		}
		
		if(quickRace){
			goQuickRaceMenu();
		}
		
		else{
			goCareerMenu();
		}
	}
	
	
	/// <summary>
	/// Guarded scene change: return while releasedButton is set, set it to block repeats, show the
	/// loading screen, then load after lengthOfLoadingScreen (2 s). goCredits, goQuickRaceMenu and
	/// goMainMenu follow the same steps.
	/// </summary>
	public void goCareerMenu(){
		
		if(releasedButton){
			return;
		}
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadCareer",lengthOfLoadingScreen);
	}
	
	public void goCredits(){
		
		if(releasedButton){
			return;
		}
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadCredits",lengthOfLoadingScreen);
	}
	
	public void goQuickRaceMenu(){
		
		if(releasedButton){
			return;
		}
		
		releasedButton = true;
		
		// Invoke runs only after the delay, so queueing it before the loading screen is shown
		// keeps the same order as the others.
		Invoke("loadQuickRace",lengthOfLoadingScreen);
		
		loading_Menu.SendMessage("showLoadingScreen");
	}
	
	public void goMainMenu(){
		
		if(releasedButton){
			return;
		}
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadMenu",lengthOfLoadingScreen);
	}
	
	public void loadCareer(){
		Application.LoadLevel("obnotro_main_level_select");	
	}
	
	public void loadQuickRace(){
		Application.LoadLevel("obnotro_level_select");	
	}
	
	public void loadMenu(){
		Application.LoadLevel("mainMenu");	
	}
	
	public void loadCarSelect()
	{
		Application.LoadLevel("braremex_carselectScene");	
	}
	
	public void loadCredits(){
		Application.LoadLevel("credits_scene");
	}
	
	public void loadRace(){
		// The level picked in the track picker's scene, kept by the persistent user manager.
		Debug.Log("Loading race: "+level_manager.getFilename(userManager.selectedLevel));
		a_loader.LoadLevel(level_manager.getFilename(userManager.selectedLevel), 2);	
	}
	
	/// <summary>
	/// Unlike the guarded go* methods, this skips the releasedButton check, and it clears quickRace
	/// before the delayed load.
	/// </summary>
	public void goCarSelect(){
		
		quickRace = false;
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadCarSelect",lengthOfLoadingScreen);
		
	}
	
	/// <summary>
	/// Takes the level from the item the all-levels list has snapped to and stores it in
	/// raceLevelNum and userManager.quickRaceLevelNum. With nothing snapped it logs an error and
	/// uses level 0. It returns true in both cases.
	/// </summary>
	public bool doGetLevelQuickRace(){
		
		IUIListObject snapObj = allLevelMenu.SnappedItem;
		
		if(snapObj != null){
			level_menu_item item = (level_menu_item)snapObj.gameObject.GetComponent(typeof(level_menu_item));
				
			raceLevelNum = item.levelNum;
			
			userManager.quickRaceLevelNum = item.levelNum;
			
		}
		
		else{
			Debug.LogError("CANNOT START MISSION");
			raceLevelNum = 0;
		}
		
		Debug.Log("Level Num = ");
		level_manager.getFilename(raceLevelNum);
		
		return true;
	}
	
	/// <summary>
	/// After the instructions, the intro level select scene starts the race, and any other scene
	/// goes back to the main menu.
	/// </summary>
	public void doneInstructions()
	{
		Debug.Log("LEVEL NAME ="+Application.loadedLevelName);
		
		if(Application.loadedLevelName == "obnotro_level_selectIntro"){
			doLoadRace();
		}
		
		else{
			goMainMenu();
		}
	}
	
	/// <summary>
	/// Career intro path: goRace comes here and the level 2 intro instructions load. From that
	/// scene loadInstructions_level3 moves on to obnotro_level_selectIntro, whose doneInstructions
	/// starts the race.
	/// </summary>
	public void goInstructionsIntro(){
		
		Debug.Log("\t\t\tINSTRUCTIONS TO LEVEL 2 setup");
		Invoke("loadInstructions_level2_intro",lengthOfLoadingScreen);
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
	}
	
	/// <summary>
	/// Sets the gate and loads after the delay, without showing the loading screen.
	/// </summary>
	public void goInstructionsMenu(){
		
		Debug.Log("\t\t\tINSTRUCTIONS MENU");
		releasedButton = true;
		
		Invoke("loadInstructions_level3",lengthOfLoadingScreen);
	}
	
	public void loadInstructions1(){
		
		Debug.Log("\t\t\tINSTRUCTIONS TO LEVEL 1");
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadInstructions_level1",lengthOfLoadingScreen);
	}
	
	public void loadInstructions2(){
		
		Debug.Log("\t\t\tINSTRUCTIONS TO LEVEL 2");
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadInstructions_level2",lengthOfLoadingScreen);
	}
	
	public void loadInstructions3(){
		
		
		Debug.Log("\t\t\tINSTRUCTIONS TO LEVEL 3");
		
		releasedButton = true;
		
		loading_Menu.SendMessage("showLoadingScreen");
		
		Invoke("loadInstructions_level3",lengthOfLoadingScreen);
	}
	
	public void loadInstructions_level1(){
		Debug.Log("\t\t\tINSTRUCTIONS LOAD LEVEL 1");
		Application.LoadLevel("obnotro_level1Instructions");
	}
	
	public void loadInstructions_level2(){
		Debug.Log("\t\t\tINSTRUCTIONS LOAD LEVEL 2");
		Application.LoadLevel("obnotro_level2Instructions");
	}
	
	public void loadInstructions_level2_intro(){
		Debug.Log("\t\t\tINSTRUCTIONS LOAD LEVEL 2");
		Application.LoadLevel("obnotro_level2Instructions_intro");
	}
	
	/// <summary>
	/// The target depends on the scene it is called from: the intro instructions lead on to the
	/// intro level select, and any other scene leads to the tutorial menu.
	/// </summary>
	public void loadInstructions_level3(){
		
		Debug.Log("\t\t\tINSTRUCTIONS LOAD LEVEL 3");
		
		if(Application.loadedLevelName == "obnotro_level2Instructions_intro"){
			Application.LoadLevel("obnotro_level_selectIntro");
		}
		
		else{
			Application.LoadLevel("obnotro_level_Tutorial_menu");
		}
	}
	
	public void goRace(){
		
		Screen.showCursor = false;
		
		Debug.Log("current Level?"+userManager.race_index);
		// In career mode the first two races (race_index 0 or 1) detour through the instructions
		// when they exist; otherwise the race loads.
		if(userManager.race_index < 2 && !quickRace){
			// Set before the instructions check, so it stays set even when there is no
			// instructions object and the race loads directly.
			releasedButton = true;
			
			if(gameInstructions != null){
					
				Debug.Log("REALLY GET INSTRUCTIONS!");
				goInstructionsIntro();			
				return;	
			}
		}
		
		doLoadRace();
	}
	
	public void doLoadRace()
	{
		// careerMode is the opposite of quickRace. The instructions object is switched off before
		// the race loads.
		if(!quickRace){
			level_manager.careerMode = true;
		}
		
		else{
			level_manager.careerMode = false;
		}
		
		releasedButton = true;
		
		if(gameInstructions != null){
			gameInstructions.SetActiveRecursively(false);
		}
		
		loadRace();
	}
}
