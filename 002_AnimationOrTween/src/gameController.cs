/*
 * Sets up and runs one race scene. Awake reads level settings from a levelSetup object and race
 * options from a PreDataController's levelManager, falling back to defaults. Start spawns the
 * player car at spawn slot 4 and AI cars in the other slots, then calls initRace. A chain of
 * Invoke calls runs the countdown while Update moves an intro camera by raceState, and readyToRace
 * finally starts every car. Cars call back in for HUD updates, race positions and raceComplete,
 * and the pause popup drives restart or exit through Time.timeScale.
 */
using UnityEngine;
using System.Collections;

public class gameController : MonoBehaviour {

	public int userPickedCar=10;
	public int numberOfLaps=4;
	public int numberOfPlayers = 1;
	public ParticleSystem damageWindowFX;
	public AudioClip pre_snd_2;
	public AudioClip pre_three;
	public AudioClip pre_two;
	public AudioClip pre_one;
	public AudioClip pre_go;


	public sceneLoader mySceneLoader;
	public main_car_controller mainCar;
	public Waypoints_Controller Waypoints;
	public Waypoints_Controller checkPoints;
	public levelManager aLvlManager;
	public bool  preSetData=false;
	public float roadWidth=2.0f;
	public bool isNightRace=false;
	public bool  muteHUD=false;
	public ArrayList chosenCars;
	public GameObject L1_Spawner;
	public GameObject L1_Destroyed;
	public ArrayList listOfCarsInRace;
	public car_cam mainCam;
	public GameObject commentCamObject;
	public inGameUI theInGameUI;
	public bool raceIsDone=false;
	public popupController popupMsg;
	public AudioClip windowBreakSound;
	public GameObject introCamZoom;
	public Transform fxGlass;
	public Transform fxCrash;
	/// <summary>
	/// Time scale applied by Awake and NormalTime; Invoke delays run in scaled time, so at 1.1 the
	/// countdown runs slightly faster than its listed seconds. Not serialized, so no Inspector
	/// value replaces it.
	/// </summary>
	[System.NonSerialized]
	public float normalTime = 1.1f;

	private levelSetup aLvlSetup;
	private GameObject levelDataHolder;
	private GameObject audioListener;
	private GameObject musicObject;
	private MusicPlayer musicPlayer;
	private UserManager userManager;
	private GameObject[] spawnList;
	private GameObject spawnMark;
	private int carPrefabInt;
	private int playerCarIndex;
	private int colorIndex;
	private int nextChosenCar=0;
	private main_car_controller mainCarOne;
	private int currentLocalPlayerPosition;
	/// <summary>
	/// Intro camera phase: Update picks a camera placement for 0 to 5 and stops its intro work once
	/// this reaches 999, which showTwo sets.
	/// </summary>
	private int raceState=0;
	private Vector3 introCamOffset;
	private Transform spawnedFX;

	/// <summary>
	/// Runs before Start, so every option copied here (laps, players, chosen cars, preSetData) is
	/// in place when Start spawns the cars.
	/// </summary>
	void Awake()
	{
		Time.timeScale = normalTime;

		aLvlSetup = (levelSetup)GameObject.FindObjectOfType(typeof(levelSetup)); 
		if(aLvlSetup != null)
		{
			roadWidth = aLvlSetup.roadWidth;
			isNightRace = aLvlSetup.isNightRace;
			Skybox aBox = Camera.main.GetComponent<Skybox>();
			Material aMat = aLvlSetup.aSkyMat;
			if(aMat != null){
				aBox.material = aMat;
			}
			damageWindowFX.enableEmission = false;
			if(aLvlSetup.doWindowBreakSound != null)
			{
				windowBreakSound = aLvlSetup.doWindowBreakSound;
			}

		}

		preSetData = false;
		
		levelDataHolder = GameObject.Find("PreDataController");
		if(levelDataHolder != null)
		{
			aLvlManager = (levelManager)levelDataHolder.GetComponent("levelManager");
			chosenCars = aLvlManager.listOfVehicle;
			numberOfLaps = aLvlManager.totalLaps;
			numberOfPlayers = aLvlManager.totalPlayers;
			userPickedCar = aLvlManager.userPickedCar;
			preSetData = aLvlManager.useCarsFromCareer;
		}else{
			// Without a PreDataController, five entries of car 10 are the default; Start later
			// replaces this list with the player's own car.
			chosenCars = new ArrayList();
			chosenCars.Add(10);
			chosenCars.Add(10);
			chosenCars.Add(10);
			chosenCars.Add(10);
			chosenCars.Add(10);

		}
		Debug.Log(jg.em());
		musicObject = GameObject.FindGameObjectWithTag(jg.ae());
		if(musicObject != null)
		{
			musicPlayer = musicObject.GetComponent<MusicPlayer>();
			musicPlayer.PlayInGame();
		}
		Debug.Log(jg.eN()+preSetData);
	}

	void Update()
	{
		if(introCamZoom == null)
		{
			introCamZoom = new GameObject(jg.en());
		}
		// Editor-only shortcut: F ends the race as a non-AI finisher.
		if(Application.isEditor && Input.GetKeyUp(KeyCode.F))
		{
			raceComplete(jg.eO(), false);
		}
		if(raceState >= 999)
		{
			return;
		}
		// The offset grows 0.3 units per second along world x and 0.1 along y, independent of
		// frame rate, until raceState reaches 999.
		introCamOffset += new Vector3(0.3f * Time.deltaTime, 0.1f * Time.deltaTime, 0.0f);
		switch(raceState)
		{
		case 0:
		case 1:
			placeIntroCam(introCamOffset, 5.0f, 6.0f, 9.0f);
			break;
		case 2:
			placeIntroCam(introCamOffset, 3.0f, -3.0f, 1.0f);
			break;
		case 3:
			placeIntroCam(introCamOffset, -4.0f, 4.0f, 2.0f);
			break;
		case 4:
			placeIntroCam(introCamOffset, -2.0f, 2.0f, 1.0f);
			break;
		case 5:
			placeIntroCam(Vector3.zero, 5.0f, 5.0f, 4.0f);
			break;
		}
	}

	/// <summary>
	/// Puts the intro helper at the followed car's position plus offset with the car's rotation,
	/// shifts it by the forward, right and up amounts, then moves the comment camera there aimed at
	/// the car. mainCar and commentCamObject must already be set, which Start and initRace do.
	/// </summary>
	void placeIntroCam(Vector3 offset, float forward, float right, float up)
	{
		introCamZoom.transform.position = mainCar.transform.position + offset;
		introCamZoom.transform.rotation = mainCar.transform.rotation;
		introCamZoom.transform.Translate(introCamZoom.transform.forward * forward + introCamZoom.transform.right * right + introCamZoom.transform.up * up);
		commentCamObject.transform.position = introCamZoom.transform.position;
		commentCamObject.transform.LookAt(mainCar.transform.position);
	}

	public void completedLap()
	{
		audio.PlayOneShot(pre_snd_2);
	}
	
	private int currentCarIndex=0;
	/// <summary>
	/// Cycles through listOfCarsInRace indexes 0 to numberOfPlayers-1, wrapping to 0; the old car
	/// returns to AI before the new one is initialised, targeted by camera and audio listener, and
	/// given to the player.
	/// </summary>
	void jumpCar()
	{
		currentCarIndex++;
		if(currentCarIndex >= numberOfPlayers)
		{
			currentCarIndex = 0;
		}
		mainCar.setAIControl(true);
		mainCar = (main_car_controller)listOfCarsInRace[currentCarIndex];
		mainCar.Init();
		setWrongWay(false);
		setOffTrack(false);
		mainCam.setTarget(mainCar.transform);
		mainCam.setCarCont(mainCar);
		mainCar.setAIControl(false);
		mainCar.setAsTarget();
		this.audioListener.SendMessage("setNewTarget", mainCar.transform);
		mainCam.SendMessage("fadeIn");
			
	}
	void OnGUI()
	{
		if(raceIsDone)
		{
			return;	
		}

	}

	public void spawnGlass(Vector3 aPos){
		spawnedFX = PoolManager.Pools[jg.ep()].Spawn(fxGlass);
		spawnedFX.position = aPos;
	}
	public void spawnExplosion(Vector3 aPos){
		spawnedFX = PoolManager.Pools[jg.ep()].Spawn(fxCrash);
		spawnedFX.position = aPos;
	}
	#region dataFunctions

	public Waypoints_Controller getWaypointController()
	{
		if(null == Waypoints){
			Waypoints = (Waypoints_Controller)GameObject.FindObjectOfType(typeof(Waypoints_Controller));
		}
		return Waypoints;
	}
	
	/// <summary>
	/// Falls back to the Waypoints field as it stands, without the lookup getWaypointController
	/// performs.
	/// </summary>
	public Waypoints_Controller getCheckpointController()
	{
		if(checkPoints == null)
		{
			return Waypoints;
		}else{
			return checkPoints;
		}
	}
	public float  getRoadWidth()
	{
		return roadWidth;
	}
	public bool isNightLevel()
	{
		return isNightRace;
	}
	#endregion
	
	#region onMessage
	
	public  void  setOffTrack(bool aVal)
	{
		theInGameUI.setOffTrack(aVal);
	}
	public void  setNitro(bool hasNitro)
	{
		if(!hasNitro){
			theInGameUI.hideNitro();
		}
	}
	public void setWrongWay(bool isWong)
	{
		if(!muteHUD)
		{
			theInGameUI.setWrongWay(isWong);
		}
	}
	
	public  void updateTimeString(string theTime)
	{
		theInGameUI.updateTimer(theTime);
	}
	string scoreText;
	public  void updateScoreString(int theScore)
	{
		scoreText = theScore.ToString();
		theInGameUI.updateTimer(scoreText);
	}
	void fader()
	{
		Camera.main.gameObject.SendMessage("fadeIn");
	}
	
	public void updateNitro(float nitroAm)
	{
		theInGameUI.updateNitro(nitroAm);
	}
	public void updateRespawnTime(int aTime)
	{
		theInGameUI.updateRespawnTime(aTime);
	}
	#endregion

	#region linksFunction

	main_car_controller raceCar;
	public void doVolumeUpdateOnCars()
	{
		for(int loop=0; loop < listOfCarsInRace.Count; loop++){
						raceCar = (main_car_controller)listOfCarsInRace[loop];
						if(raceCar.isLocalPlayer){
								raceCar.updateVol();
						}
		}
	}
	
	bool safeToSpawn = true;
	/// <summary>
	/// Result is false when any other car's rigidbody lies closer than 20 units to checkCar's, and
	/// true otherwise, including when checkCar is the only car.
	/// </summary>
	public bool isSafeToRespawn(main_car_controller checkCar)
	{
		safeToSpawn = true;
		for(int loop=0; loop < listOfCarsInRace.Count; loop++){
			raceCar = (main_car_controller)listOfCarsInRace[loop];
			if(raceCar != checkCar){
				if(Vector3.Distance(checkCar.rigidbody.position, raceCar.rigidbody.position) < 20.0f){
					safeToSpawn = false;
				}
			}				
		}


		
		return safeToSpawn;
	}
	#endregion

	string[] rndNames;
	int swapFrom =0;
	int swapTo=0;

	// Use this for initialization
	void Start () {
		
		audioListener = GameObject.FindWithTag("AudioListener");

		rndNames = new string[15];
		rndNames[0] = "RossTheBoss";
		rndNames[1] = "Mad_Max";
		rndNames[2] = "LuigiTheJockey";
		rndNames[3] = "Car_Goddess";
		rndNames[4] = "LeCrazy_Dude";
		rndNames[5] = "Le_Haruki";
		rndNames[6] = "Ace_Vietnom";
		rndNames[7] = "Adlooth";
		rndNames[8] = "Axeface";
		rndNames[9] = "Axelface";
		rndNames[10] = "BarbieBlitz";
		rndNames[11] = "BobbyBlitz";
		rndNames[12] = "BigBruva";
		rndNames[13] = "YourJiffy";
		string swapName=string.Empty;
		swapFrom=0;
		swapTo=0;

		// Thirteen random swaps among indexes 0 to 12, since Random.Range with ints excludes its
		// maximum; a draw where both indexes match changes nothing. AI slot lp later takes
		// rndNames[lp].
		for(int i=0; i<13; i++)
		{
			swapFrom = Random.Range(0,13);
			swapTo = Random.Range(0, 13);
			if(swapFrom != swapTo){
				swapName = rndNames[swapFrom];
				rndNames[swapFrom] = rndNames[swapTo];
				rndNames[swapTo] = swapName;
			}	
		}

		raceIsDone = false;
		listOfCarsInRace = new ArrayList(4);

		// Drops each grid spawn onto the ground: a ray cast down from 340 units above, reaching
		// 850 units and only hitting layer 8 (mask 256), moves the marker one unit above the hit;
		// with no hit the marker stays put.
		for(int lp=0; lp < numberOfPlayers; lp ++){
			Transform aSpawn = GameObject.Find("tmpGridSpawn"+(lp+1)).transform;
			RaycastHit hit;
			if(Physics.Raycast(aSpawn.position + Vector3.up * 340.0f, -Vector3.up, out hit, 850.0f, 256))
			{
				aSpawn.position = hit.point + Vector3.up;
			}
		}
		
		/// now for the spawns
		spawnList = new GameObject[6];
		spawnMark = GameObject.Find("trackSpawn1");
		spawnList[0] = spawnMark;
		spawnMark = GameObject.Find("trackSpawn2");
		spawnList[1] = spawnMark;
		spawnMark = GameObject.Find("trackSpawn3");
		spawnList[2] = spawnMark;
		spawnMark = GameObject.Find("trackSpawn4");
		spawnList[3] = spawnMark;
		spawnMark = GameObject.Find("trackSpawn5");
		spawnList[4] = spawnMark;
		spawnMark = GameObject.Find("trackSpawn6");
		spawnList[5] = spawnMark;
		
		// Spawn slot reserved for the player; the AI loop skips this slot index.
		int spwn = 4;
		
		carPrefabInt =  PlayerPrefs.GetInt("CarType");
		Debug.Log("The player car int is ;"+carPrefabInt.ToString());
		if(preSetData){
			Debug.Log("We had preset data from career so we pick userManager.lastCarID "+userPickedCar+jg.Fc());
			carPrefabInt = userPickedCar;
		}
		// A missing CarType preference reads as 0 and is raised to 1, so car 1 is loaded.
		if (carPrefabInt < 1){carPrefabInt = 1;}
		Debug.Log("promedCarPrefab is  ;"+carPrefabInt);
		
		// Resource names append the number, so car 3 loads Prefab_Car03 and CarDestroyedPlayer_03,
		// while car 10 gives Prefab_Car010.
		L1_Spawner = (GameObject)Instantiate(Resources.Load("Prefab_Car0"+carPrefabInt));
		L1_Destroyed = (GameObject)Instantiate(Resources.Load("CarDestroyedPlayer_0"+carPrefabInt));
		statReporter.stat_carSelect(carPrefabInt);
		statReporter.stat_trackSelect(Application.loadedLevel);
		L1_Spawner.transform.position=spawnList[spwn].transform.position;
		L1_Spawner.transform.rotation=spawnList[spwn].transform.rotation;

		main_car_controller car = (main_car_controller)L1_Spawner.GetComponent("main_car_controller");
		mainCam.setCarCont(car);
		car.SetAudioListener();

		// The player car is added first, so it is index 0 of listOfCarsInRace regardless of its
		// spawn slot.
		listOfCarsInRace.Add(car);
		car.setTrack(1);
		mainCarOne = car;
		playerCarIndex = car.carIndex;

		car.setAIControl(false);
		
		car.setGameController(this);
		car.Init ();
		car.SetDestroyedPlayer(L1_Destroyed);
		car.setDriverName(statReporter.server_getPlayerName());
		// CarTypeAuto defaults to 1; a stored 1 makes isManual 0 and calls setTransmission(false),
		// a stored 0 makes it 1 and calls setTransmission(true).
		int isManual  =  1 - PlayerPrefs.GetInt("CarTypeAuto", 1);
		if(isManual == 0)
		{
			car.setTransmission(false);
		}else{
			car.setTransmission(true);
		}
		
		mainCam.setTarget(L1_Spawner.transform);
		mainCar = car;
		car.setAsTarget();
		colorIndex = car.GetCarColorIndex();
		
		if(null != this.audioListener){
			this.audioListener.SendMessage("setNewTarget", L1_Spawner.transform);
		}

		// Test scenes without a PreDataController replace the five defaults from Awake with a
		// single entry, so every AI car below uses the player's CarType car.
		if(levelDataHolder == null)
		{
			Debug.Log("No level manager, this is a test level then!!");
			carPrefabInt = PlayerPrefs.GetInt("CarType");
			if (carPrefabInt < 1){carPrefabInt = 1;}
			chosenCars = new ArrayList();
			chosenCars.Add(carPrefabInt);
		}
		
		// A chosen list left empty by the level manager gets one copy of the player's car per
		// racer, so the cycling below never indexes an empty list.
		if(chosenCars.Count == 0){
			for(int lp=0; lp < numberOfPlayers; lp ++){
				chosenCars.Add(carPrefabInt);
			}
		}

		for(int lp=0; lp < numberOfPlayers; lp ++){
			// lp indexes the six-entry spawnList, so the loop expects numberOfPlayers of at most
			// six.
			if(lp!=spwn){
				// nextChosenCar cycles through chosenCars, so fewer entries than cars makes the list
				// repeat in order.
				carPrefabInt = System.Convert.ToInt16(chosenCars[nextChosenCar]);
				nextChosenCar++;
				if(nextChosenCar >= chosenCars.Count)
				{
					nextChosenCar=0;
				}
				Debug.Log("The final player choice was now "+carPrefabInt);
				GameObject aGo = (GameObject)Instantiate(Resources.Load("Prefab_Car0"+carPrefabInt));
				aGo.transform.position=spawnList[lp].transform.position;
				aGo.transform.rotation = spawnList[lp].transform.rotation;
				aGo.name = "LocalPlayer "+lp.ToString();
				car = (main_car_controller)aGo.GetComponent("main_car_controller");
				
				listOfCarsInRace.Add(car);
				
				L1_Destroyed = (GameObject)Instantiate(Resources.Load("CarDestroyedPlayer_0"+carPrefabInt));
				
				car.SetDestroyedPlayer(L1_Destroyed);
				// The AI car gets a cover colour other than the player's, read earlier into
				// colorIndex.
				car.SetCarCoverIndexExcept(colorIndex);
				// AI torque is derived from the player's carIndex. Slot 1 gets 80%, slot 2 gets
				// 90%, slot 3 gets 95%, and slot 5 gets 100%. For example, playerCarIndex 100 gives slot 1
				// a torque of 80.
				car.setTorque(playerCarIndex);
				if(lp == 4){
					car.setTorque(playerCarIndex);
					car.setTargetDistance(100);
				}
				if(lp == 5){
					car.setTorque(playerCarIndex);
					car.setTargetDistance(50);
				}
				if(lp == 3){
					car.setTorque((int)(playerCarIndex * 0.95f));
					car.setTargetDistance(250);
				}
				if(lp == 2){
					car.setTorque((int)(playerCarIndex * 0.9f));
					car.setTargetDistance(1050);
				}
				if(lp == 1){
					car.setTorque((int)(playerCarIndex * 0.8f));
					car.setTargetDistance(1250);
				}
				if(aLvlManager != null)
				{
					car.boostTorque(aLvlManager.diffTorqueBoost);
				}

				car.setAIControl(true);
				car.setTransmission(false);
				car.setDriverName(rndNames[lp]);
				car.Init ();
				car.setTrack(1);

				// Every AI car starts on track 1; odd slots 1, 3 and 5 are moved to track 2.
				if(lp ==1 || lp == 3 || lp == 5)
				{
						car.setTrack(2);
				}
				GameObject effect = (GameObject)Instantiate(Resources.Load("RoadPositionCollider"));
				effect.SendMessage("setNewTarget", aGo);
			}
		}//for numberOfplayers
		foreach(main_car_controller theCar in listOfCarsInRace)
		{
			theCar.setGameController(this);
			theCar.setTotalRaceLaps(numberOfLaps);
		}
		
		
		theInGameUI.setTotalLaps(numberOfLaps);
		theInGameUI.setRaceComplete(false);
		theInGameUI.setTotalPlayers(numberOfPlayers);
		
		if(userManager == null && aLvlManager != null)
		{
			userManager = aLvlManager.userManager;
		}
		
		Debug.Log("TotalPlayersSetOn="+numberOfPlayers);
		initRace();
	}
	public float getUserSpeed(){
		return mainCarOne.theInputSpeed;
	}
	/// <summary>
	/// Position starts at Count+1 and drops by one for car1 itself and for each other car it leads:
	/// a higher lap, the same lap with a higher node, the same node with a smaller node distance,
	/// or its lap done while the other's is not. With four cars and car1 ahead of two, 5 - 1 - 2
	/// gives third.
	/// </summary>
	public int getRacePosition(main_car_controller car1)
	{
		int toRet = listOfCarsInRace.Count+1;
		main_car_controller car2;
		bool isLower = false;
		for(int lp=0; lp < listOfCarsInRace.Count; lp++){
			isLower = false;
			car2 =  (main_car_controller)listOfCarsInRace[lp];
			if(car1 != car2){
				if(car1.getCurrentLap() > car2.getCurrentLap()){
					isLower = true;
				}
				if(car1.getCurrentLap() == car2.getCurrentLap() && car1.getNode() > car2.getNode()){
					isLower = true;
				}
				if(car1.getCurrentLap() == car2.getCurrentLap() && car1.getNode() == car2.getNode() && car1.getNodeDist() < car2.getNodeDist()){
					isLower = true;
				}
				if(car1.getCurrentLap() == car2.getCurrentLap() && car1.isLapDone() && !car2.isLapDone()){
					isLower = true;
				}

				if(isLower){
					toRet --;
				}
			}else{
				toRet--;
			}
		}

		// Only a non-AI car updates the stored local position and the HUD.
		if(!car1.isAI()){
			currentLocalPlayerPosition = toRet;
			theInGameUI.setPlayer1Pos(toRet);
		}
		return toRet;
	}

	public int getLocalPlayerRacePosition(){
		return currentLocalPlayerPosition;
	}
	public GameObject getPlayer(){
		return L1_Spawner;
	}
	
	#region PublicFunctions	
	
	private void readyToRace()
	{	
		foreach(main_car_controller theCar in listOfCarsInRace){
			theCar.startRacing();
		}
		
	}
	/// <summary>
	/// Starts the countdown: startCountdown after 3 s, showGetReady 1.5 s later, showThree 2 s
	/// later, showTwo and showOne 1.5 s apart. raceState goes 0, 2, 1, 3, 999, which Update reads
	/// to place the intro camera.
	/// </summary>
	public void initRace () {
		raceIsDone = false;
		commentCamObject = Camera.main.gameObject;
		Invoke("startCountdown", 3.0f);
		mainCam.setCamType(999);
	}
	
		
	
	public void showGetReady (){
		raceState = 1;
		theInGameUI.showMessage("Get Ready!");
		Invoke("showThree", 2.0f);
	}

	public void startCountdown(){
		raceState = 2;
		Invoke("showGetReady", 1.5f);
		audio.PlayOneShot(pre_three);
		theInGameUI.showMessage("-");
		commentCamObject.SendMessage("fadeIn");
	}
	void showThree ()
	{
		raceState = 3;
		Invoke("showTwo", 1.5f);
		audio.PlayOneShot(pre_two);
		theInGameUI.showMessage("Three");
		commentCamObject.SendMessage("fadeIn");
	}
	void showTwo ()
	{
		// 999 stops Update's intro camera movement; one last placement fixes the camera before
		// mainCam switches to type 5.
		raceState = 999;
	
		placeIntroCam(introCamOffset, 0.0f, -5.0f, 2.0f);
		mainCam.setCamType(5);
		
		Invoke("showOne", 1.5f);
		audio.PlayOneShot(pre_one);
		theInGameUI.showMessage("Two");
		commentCamObject.SendMessage("fadeIn");
	}
	public void sensitivity(){
		mainCarOne.updateSensitivity();

	}
	public void mouseSteer(){
		mainCarOne.mouseSteer();
	}
	/// <summary>
	/// Final countdown step: after the game camera starts and the go sound plays, showGo calls
	/// readyToRace, which tells every car to start racing.
	/// </summary>
	void showOne ()
	{
		// Set the camera into INGAME CC 
		mainCam.StartGameCam();
		audio.PlayOneShot(pre_go);
		showGo();
		theInGameUI.showMessage("One");
	}
	
	void showGo ()
	{
		readyToRace();
		
	}
	
	public void updateLaps(int aNum)
	{
		theInGameUI.setLap(aNum);
	}
	
	public void addXP(float anAmount)
	{
		if(userManager != null)
		{
			userManager.addXP(anAmount);
		}
	}
	
	bool finalRace=false;
	bool noButts=false;
	void releaseButtonLock(){
		noButts = false;
	}
	/**
	 * The chase for a signalling a race completed
	 **/
	public void raceComplete(string aName, bool isAI)
	{
		// Only the first finisher, AI or not, schedules the fade 3 s later and sets finalRace;
		// later calls skip this.
		if(!finalRace)
		{
			Invoke("fader", 3.0f);
			finalRace = true;
			noButts = true;
		}
		// Every finisher is added to the results, and an AI finisher stops here.
		int newPlayerSpot = theInGameUI.addPlayerToResults(aName);
		if(isAI){
			return;
		}
		// For the player the car is handed to AI, results go to the level manager and user manager
		// when present, and the camera switches to type 4.
		mainCarOne.setAIControl(true);
		mainCarOne.doAfterGame();
		if(null != aLvlManager)
		{
			aLvlManager.tellUser(currentLocalPlayerPosition, mainCarOne.getFinalTime(), mainCarOne.getFinalScore(),Application.loadedLevel.ToString());
		}
		if(userManager != null)
		{
			userManager.finishedRace();
		}
		// The results order replaces the live race position after tellUser has received the live
		// one; the top position checks below use this results value.
		currentLocalPlayerPosition = newPlayerSpot;
		raceIsDone = true;
		mainCam.setCamType(4);
		theInGameUI.setRaceComplete(true);
		
		if(aLvlManager != null){
			if(aLvlManager.isQuickRace)
			{
				userManager.checkTopQuickRacePos(currentLocalPlayerPosition);
			}else{
				userManager.checkTopCareerRacePos(currentLocalPlayerPosition);
				
			}
		}else{
			Debug.Log("Could not find aLvlManager");
		}
	}
	public void setSpeed(float aNum, int aGear, int speedo)
	{
		theInGameUI.setSpeed((int)aNum, aGear, speedo);
	}
	#endregion
	
	#region pauseButtons
	/// <summary>
	/// 1 means the popup was opened by exitButton, 2 by restartButton; popup_yesButton branches on
	/// it.
	/// </summary>
	private int pauseType=0;
	public void restartButton()
	{

		pauseType =2;
		// Time scale 0 freezes the game and any pending Invoke until a popup button calls
		// NormalTime.
		Time.timeScale = 0.0f;
		popupMsg.ShowPopup("Do you really want to restart?", 0, this.gameObject);
	}
	public void exitButton()
	{
		pauseType=1;
		Time.timeScale = 0.0f;
		popupMsg.ShowPopup("Do you really want to quit?", 0, this.gameObject);
	}
 	public void popup_yesButton()
	{
		NormalTime();
		if(pauseType == 1){
			backToMenu();
		}else if(pauseType == 2)
		{
		Camera.main.SendMessage("fadeOut");
		mySceneLoader.LoadLevel(Application.loadedLevelName);		
		}
	}
	public void popup_noButton()
	{
		popupMsg.HidePopup();
		NormalTime();
	}
	
	public void NormalTime()
	{
			Time.timeScale = normalTime;
	}
	
	/// <summary>
	/// Without a PreDataController one menu scene is loaded and the method returns; otherwise the
	/// scene depends on whether the level manager marks a quick race.
	/// </summary>
	void backToMenu()
	{
		Camera.main.SendMessage("fadeOut");
		levelDataHolder = GameObject.Find("PreDataController");
		if(levelDataHolder != null){
			aLvlManager = (levelManager)levelDataHolder.GetComponent("levelManager");
		}else{
			mySceneLoader.LoadLevel(jg.dE());
			return;
		}
		if(aLvlManager.isQuickRace)
		{
				mySceneLoader.LoadLevel(jg.dh());
		}else{
				mySceneLoader.LoadLevel(jg.dI());
		}
	}
	public void gotoResults(){

		mySceneLoader.LoadLevel("mainMenu");
	}
	#endregion
	
	
}
