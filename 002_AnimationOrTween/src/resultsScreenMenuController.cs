using UnityEngine;

/// <summary>
/// Menu controller for the results screen
/// </summary>
[ExecuteInEditMode]
public class resultsScreenMenuController : MonoBehaviour
{
	public sceneLoader sceneLoader;

	public megaMudMenu megaMudController;
	public GUISkin mainGUISkin;

	private bool firstOpen1 = true;

	private Rect boundingBox = new Rect();

	//screen counter
	public int screenCount = 0;

	public Sprite menuBgSprite;

	//some basic prefs about the navigation bar, the object will get scaled according to this size
	public Vector2  menuButtonSize  = new Vector2(20f, 40f);
	public Vector2  menuButtonOffset  = new Vector2(60f, 20f);

	//values related to the results screen
	public int rank = 0;
	public int cash = 0;
	public int time = 0;
	public int currentTrack = 0;
	public Texture2D[] trackUnlockScreens;

	public Texture2D carUnlockScreen;

	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;

	public GameObject levelManagerPrefab;
	public GameObject userManagerPrefab;

	private UserManager um;
	private float levelingBar=0f;
	
	public Texture2D dummyFullProgress;

	private int shownLevel = 0;
	public bool unlocktrack = false;
	private bool unlockcar_lvl14 = false;
	//event system
	private bool eventLocked=false;
	//own little counter for first time opening the canvas
	private bool firstOpen = true;
	private levelManager lm;

	public AudioClip unlockLevelSound;
	public AudioClip unlockCarSound;
	public AudioClip unlockTrackSound;
	public AudioClip inputSound;

	string formattedTime;
	string tempHours;
	string tempminutes;
	string tempSeconds;
	string tempMilliseconds;

	int hours;
	int minutes;
	int seconds;
	int milliseconds;
	int temp;
	float timeInSeconds;
	
	void Start() {

			unlocktrack = false;
			unlockcar_lvl14 = false;
			firstOpen = true;
			// If no UserManager exists the level and user managers are made from their prefabs
			// below, and nothing is saved over the stored profile.
			um = (UserManager) FindObjectOfType (typeof (UserManager));
	
			//set the progressbar
			if(um !=null)
				{
				um.saveUserData(1);
				levelingBar = um.progressLevel;
				// The bar starts from the old progress and animates toward progressLevelNew on screen
				// 1.
				um.progressLevel = um.progressLevelNew;
				}
			//check if we need to load the level config data from the current scene!
			if(null == um){
				Debug.Log("Loading level or user data directly");
				
				//init the level manager, so we can start the race
				GameObject lmg = GameObject.Find("_LevelManager");
				if(lmg == null){
					lmg = (GameObject) Instantiate(levelManagerPrefab);
					lmg.name = "_LevelManager";
				}
				
				//init the user manager
				GameObject umg = GameObject.Find("_UserManager");
				if(umg == null){
					Instantiate(userManagerPrefab);
				}

				//init the user manager
				UserManager userManager = (UserManager) FindObjectOfType (typeof (UserManager));
				
				//init the level manager
				lm = (levelManager) FindObjectOfType (typeof (levelManager));
				//pass the user manager
				lm.setUserManager(userManager);
				lm.Init();
			}
			// Every path reaching here has um set; lm must also exist or GetBestLapTime throws.
			um = (UserManager) FindObjectOfType (typeof (UserManager));
			rank = um.rank;
			cash = um.cash;
			lm = (levelManager) FindObjectOfType (typeof (levelManager));
			time = lm.GetBestLapTime();
			currentTrack = um.currentactivetrack;
			//set xp here
			switch(rank)
			{
				case 1:
				{
				um.addXP(1f);
					break;
				}
				case 2:
				{
				um.addXP(0.7f);
					break;
				}
				case 3:
				{
				um.addXP(0.5f);
					break;
				}
				case 4:
				{
				um.addXP(0.3f);
					break;
				}
				default:
				{
				um.addXP(0.1f);
					break;
				}
			}
			
			//stop all events
			eventLocked=true;
			//initiate the first audio message
			Invoke("enableInput", 1f);
		}
		
		public void doInit(){
			firstOpen1 = true;
			firstOpen = true;
		}

		/// <summary>
		/// Screens advance on release of Fire 1 or either mouse button; each press locks input for
		/// one second.
		/// </summary>
		void Update()
		{
			//don't do calculation until the main event as finished
			if(eventLocked)
				return;
			//cancel button listener
			if(cInput.GetKeyUp("Fire 1") || cInput.GetKeyUp("Mouse 0") || cInput.GetKeyUp("Mouse 1"))
			{
			Debug.Log("Input received");
			//lock event system - something triggered the input
			eventLocked = true;
			//increment index
			screenCount++;
			//enable event listener
			Invoke("enableInput", 1f);
			//new content, initate canvas
			firstOpen = true;

				//the last message screen is displayed - close the canvas
				if(screenCount >= 4)
				{
					Invoke("backToMenu", 0.1f);
				}
			
			// Returning here keeps the lerp from running on the frame the screen changes.
			return;
			//has to be this way, otherwise unity will break the animation line/lerping and force to jump from e.g. 0 -> a.
			}
			else
			{
				//leveling progress
				if(screenCount == 1) {
					lm = (levelManager) FindObjectOfType (typeof (levelManager));
					if(null != lm){
						// Boss mode skips the XP screens and goes straight back to multiplayer.
						if(lm.isBossMode){
							// Input stays locked, so this runs once before the scene changes.
							eventLocked = true;
							um.updateXP();
							Invoke("backToMenu", 0.1f);
						return;
						}
					}

					//lerp the line
					levelingBar = Mathf.Lerp(levelingBar, um.progressLevelNew, Time.deltaTime *2f);
					//check if its full
					if(levelingBar >= 1f)
					{
						//play level up audio message
						audio.PlayOneShot(unlockLevelSound);
						um.levelUp();
						//reset animation
						levelingBar = 0f;
						//init a state change
						unlocktrack = true;
						unlockcar_lvl14 = true;
						firstOpen = true;
						um.updateXP();
					}
				}
		
			}
		}

		void enableInput(){
			//unlock the event controller
			eventLocked = false;
		}
		
		void OnGUI() {
			//The graphical stuff is scaled to the original resolution.
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 1600f, Screen.height / 768f, 1));
			//change to custom normal skin
			GUI.skin = mainGUISkin;
			switch(screenCount)
			{
				//the title screen of the level screen
				case 0:
				//toggle fresh first open boolean
				if(firstOpen) {
						audio.PlayOneShot(inputSound);
						firstOpen = false;
					}
				
					//load current race cash from the game, and display it here!
					GUI.Label( new Rect(445,60,700,50), "Player Results");

					//for testing, lets display rank and money for the level you just played

					switch(rank)
					{
						case 1:
						{
							GUI.Label( new Rect(440,120,700,50), "Professional Racer", GUIManager.GetPlayerStyle());
							break;
						}
						case 2:
						{
							GUI.Label( new Rect(440,120,700,50), "Golden Profi", GUIManager.GetPlayerStyle());
							break;
						}
						case 3:
						{
							GUI.Label( new Rect(440,120,700,50), "Winner", GUIManager.GetPlayerStyle());
							break;
						}
						default:
						{
							GUI.Label( new Rect(440,120,700,50), "Looser", GUIManager.GetPlayerStyle());
							break;
						}
					}
					//gui.label of pricenames
					GUI.Label( new Rect(435,280,700,50), "Time r ha o o o I");
					//convert time
					time = lm.GetBestLapTime();
					GUI.Label( new Rect(450,330,700,50), GetFormattedTime(time), GUIManager.GetPlayerLabelStyle());
					GUI.Label( new Rect(435,430,700,50), "Total cash "+"");
					GUI.Label( new Rect(440,480,700,50), cash.ToString(), GUIManager.GetPlayerStyle());
					GUI.Label( new Rect(450,650,700,50), "Continue");
				break;
				//the counter for the xp input
				case 1:
					if(firstOpen)
					{
						if(null == lm){
							lm = (levelManager) FindObjectOfType (typeof (levelManager));
						}
						if(null != lm){
							if(lm.isBossMode){
								return;
							}
						}

						//got the data passed already
						if(null != um){
						//throttle the level count display manually
						shownLevel = um.level;
						}
						firstOpen = false;
					}
					
					GUI.Label(new Rect(150,60,1300,50), "You gained XP!");
					
					//draw the new progress
					GUI.Label(new Rect(450,145,700,50), "Level " + shownLevel.ToString(), GUIManager.GetPlayerStyle());
					
					//draw the progress bar
					GUI.DrawTexture(new Rect(menuButtonSize.x,menuButtonSize.y,menuButtonOffset.x,menuButtonOffset.y), progressBarEmpty);
					// The group clips the full texture to the clamped fraction of the bar width;
					// e.g. 0.25 of 60 shows 15 units.
					GUI.BeginGroup(new Rect(menuButtonSize.x, menuButtonSize.y, menuButtonOffset.x * Mathf.Clamp01(levelingBar), menuButtonOffset.y));
					//make the drawn texture to be set, so it has the correct size
					GUI.DrawTexture(new Rect(0,0,menuButtonOffset.x,menuButtonOffset.y), progressBarFull);
					//reset the view
					GUI.EndGroup();
					
					GUI.Label(new Rect(950,370,700,50), "Reached next level.");
					if(unlockcar_lvl14){
					GUI.Label(new Rect(100,440,1400,450), "NEW CAR UNLOCKED", GUIManager.GetPlayerLabelStyle());
					}
					GUI.Label(new Rect(450,650,700,50), "Continue");

				break;

				//the track unlock message
				case 2:
					if(firstOpen)
					{
						// If no track is unlocked this frame skips straight to screen 3 with a
						// fresh firstOpen.
						if(!um.unlockTrack())
						{
						Debug.Log("No new track unlocked after track " + um.currentactivetrack + ", skipping");
						screenCount++;
						firstOpen = true;
						
						return;
						}
						audio.PlayOneShot(unlockTrackSound);
						firstOpen = false;
					}

					// currentTrack indexes trackUnlockScreens and must be within its length.
					GUI.DrawTexture(new Rect(680,150,222,221),trackUnlockScreens[currentTrack]);
					GUI.DrawTexture(new Rect(680,150,222,221),dummyFullProgress);
					GUI.Label(new Rect(100,400,1400,450), "Unlocked new track", GUIManager.GetPlayerLabelStyle());
					GUI.Label(new Rect(450,650,700,50), "Continue");
				break;
				//the - new car unlock message
				case 3:
					// Only a first-place finish can reach the car unlock; other ranks leave the
					// results screen here.
					if(rank > 1 || rank == 0){
						screenCount+=1;
						firstOpen = true;
						Invoke("backToMenu", 0.1f);
						return;
					}
					if(firstOpen)
					{
						// No car to unlock also leaves the results screen.
						if(!um.unlockCar()){
							//lets get one up
							screenCount+=1;
							firstOpen = true;
							Invoke("backToMenu", 0.1f);
							return;
						}
						audio.PlayOneShot(unlockCarSound);
						firstOpen = false;
					}
					GUI.DrawTexture(new Rect(520,90,540,376),carUnlockScreen);
					GUI.Label(new Rect(100,460,1400,450), "RECEIVED A NEW CAR",  GUIManager.GetPlayerLabelStyle());
					GUI.Label(new Rect(450,650,700,50), "Continue");
				break;
				
				default:
					break;
			}
		}
		
		//returns back to the menu
		void backToMenu()
		{
			// lm must be set; boss mode returns to multiplayer, otherwise to level select.
			if(lm.isBossMode){
				 this.sceneLoader.LoadLevel(GlobalVariables.multiplayer_scene);
			} else {
				 this.sceneLoader.LoadLevel(GlobalVariables.level_select_scene);
			}
		}

		//Gametime Calculation and Displayment
		
	public string GetFormattedTime(float aTime)
	{
		// aTime is in milliseconds; e.g. 83456 gives 83.456 s, shown as 01:23:45.
		timeInSeconds = aTime / 1000;
		
		//CALCULATION
		hours = (int)timeInSeconds / 3600;
		//add addition to add possibility for a daytime race :D
		hours %= 24;
		
		minutes = (int)timeInSeconds / 60;
		//add addition to maintain the amount of seconds and make the gametime online with realtime
		minutes %=60;

		seconds = ((int)timeInSeconds) % 60;
		// Despite the name this holds hundredths of a second, two digits.
		milliseconds = (int)(((timeInSeconds) * 100)) % 100;

		temp = seconds;
		tempSeconds = temp.ToString();
		
		if(tempSeconds.Length < 2)
			tempSeconds = "0"+tempSeconds;

		temp = minutes;
		tempminutes = temp.ToString();
		
		if(tempminutes.Length < 2)
			tempminutes = "0"+tempminutes;

		temp = hours;
		tempHours = temp.ToString();
		
		if(tempHours.Length < 2)
			tempHours = "0"+tempHours;
		
		temp = milliseconds;
		tempMilliseconds = temp.ToString();

		if(tempMilliseconds.Length < 2)
			tempMilliseconds = "0"+tempMilliseconds;
			
		// Hours are computed but not part of the output; minutes wrap at 60.
		formattedTime = tempminutes+":"+tempSeconds+":"+tempMilliseconds;
		//DESIRED OUTPUT MM:SS:MS
		
		return formattedTime;
		
	}
	
}
