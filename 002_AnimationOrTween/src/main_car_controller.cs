using UnityEngine;
using System.Collections;

/// <summary>
/// The car: a player car driven from the input (steer, accelerate and brake, gears when manual, nitro
/// boost and respawn) or an AI car that drives round the track's waypoints. It owns the raycast
/// suspension (wheel), paints itself through CarColor, keeps the race state gameController reads (lap,
/// node, distance to the node, lap done, final time and score), times the player's laps and reports to
/// gameController.
/// </summary>
public class main_car_controller : MonoBehaviour {
	
	// Wheel meshes (front left, front right, rear left, rear right) and the suspension they get.
	public GameObject[] wheelMeshes;
	public float suspensionRange=0.5f;
	public float suspensionForce=450f;
	public float suspensionDamp=150f;
	public float wheelRadius=0.46f;
	
	// Lights switched on for night races.
	public GameObject[] headlamps;
	
	// The car's torque tier; the AI cars' torques are taken from the player's.
	public int carIndex=100;
	// Top speed (m/s) at torque 100; speed limit and pull scale with the torque.
	public float topSpeed=40f;
	public int numberOfGears=5;
	public float maxSteerRate=1.6f;
	public float grip=8f;
	
	// Hits faster than these (m/s) break the glass, or wreck the car.
	public float glassBreakSpeed=12f;
	public float wreckSpeed=25f;
	// Seconds a flipped, stuck or wrecked car waits before it is put back on the track.
	public float respawnDelay=3f;
	
	// The player's nitro fills as it drives, full (1) after nitroFillTime seconds; a full bar gives a boost
	// of boostPull (m/s²) more pull for boostTime seconds.
	public float nitroFillTime=10f;
	public float boostTime=2f;
	public float boostPull=8f;
	
	// While true the camera holds and looks at wreck.
	[System.NonSerialized]
	public bool lookAtWreck=false;
	[System.NonSerialized]
	public GameObject wreck;
	// Fast enough for the camera's high-speed view.
	[System.NonSerialized]
	public bool hiSpeed=false;
	// Init hooks the car into a race (timer, engine sound, saved paint); car select clears it for its
	// parked preview.
	public bool anv=true;
	// Speed (mph) the HUD and the AI read.
	[System.NonSerialized]
	public float theInputSpeed;
	// The car that carries the listener: its sounds follow the sound volume.
	[System.NonSerialized]
	public bool isLocalPlayer=false;
	
	gameController gameControl;
	CarColor carColor;
	timer raceTimer;
	wheel[] wheels;
	GameObject destroyedPlayer;
	
	bool aiControl=false;
	bool isTarget=false;
	bool isManual=false;
	bool racing=false;
	bool raceDone=false;
	
	float torque;
	int gear=1;
	float steer;
	float steerSensitivity=70f;
	bool mouseSteerOn=false;
	int track=1;
	int targetDistance=150;
	string driverName="";
	int totalLaps=3;
	
	int currentLap=0;
	int node=-1;
	int aiPoint=-1;
	float nodeDist;
	bool lapDone=false;
	int finalTime;
	int finalScore;
	// The race timer's time when the current lap began.
	int lapStart;
	// The race timer runs on real time; it is held while the race's time stands still (paused).
	bool timerHeld=false;
	
	float nitro;
	float boostLeft;
	
	bool wrongWay=false;
	bool offTrack=false;
	bool wrecked=false;
	float respawnWait;
	int lastRespawnShown=-1;
	
	int colorIndex;
	
	#region setup
	
	// The car's own torque tier, until setTorque gives an AI car its share of the player's.
	void Awake(){
		torque=carIndex;
	}
	
	/// <summary>
	/// Sets the car up; called again when the car is taken over (jumpCar), so parts are made once.
	/// </summary>
	public void Init(){
		gear=1;
		if(wheels==null){
			wheels=new wheel[wheelMeshes.Length];
			for(int i=0; i<wheelMeshes.Length; i++){
				wheels[i]=new wheel(gameObject, wheelMeshes[i], suspensionRange, suspensionForce, suspensionDamp, wheelRadius);
			}
		}
		carColor=GetComponentInChildren<CarColor>();
		if(!anv){
			return;
		}
		
		if(raceTimer==null){
			raceTimer=gameObject.AddComponent<timer>();
			raceTimer.SetCallback(this);
		}
		
		updateSensitivity();
		mouseSteer();
		
		// The player's car wears the paint or skin chosen in car select.
		if(!aiControl && carColor!=null){
			if(carColor.colorChange){
				colorIndex=PlayerPrefs.GetInt("Col");
				carColor.setColorWithIndex(colorIndex);
			}else{
				colorIndex=PlayerPrefs.GetInt("Tex");
				carColor.setTextureWithIndex(colorIndex);
			}
		}
		
		if(audio!=null){
			audio.loop=true;
			audio.Play();
		}
	}
	
	public void setGameController(gameController aController){
		gameControl=aController;
		setHeadlamps(gameControl.isNightLevel());
	}
	
	public void setAIControl(bool isAIControl){
		aiControl=isAIControl;
	}
	
	public bool isAI(){
		return aiControl;
	}
	
	/// <summary>
	/// The car the camera follows reports its speed, time, laps and warnings to the HUD.
	/// </summary>
	public void setAsTarget(){
		isTarget=true;
	}
	
	public void SetAudioListener(){
		isLocalPlayer=true;
		updateVol();
	}
	
	public void updateVol(){
		if(audio!=null){
			audio.volume=PlayerPrefs.GetFloat("SFXVol",1f);
		}
	}
	
	public void disableHeadlamps(){
		setHeadlamps(false);
	}
	
	void setHeadlamps(bool isOn){
		foreach(GameObject lamp in headlamps){
			lamp.SetActive(isOn);
		}
	}
	
	public void setTrack(int aTrack){
		track=aTrack;
	}
	
	public void setDriverName(string aName){
		driverName=aName;
	}
	
	/// <summary>
	/// True for a manual gearbox, false for the automatic one.
	/// </summary>
	public void setTransmission(bool manual){
		isManual=manual;
	}
	
	public void setTorque(int aTorque){
		torque=aTorque;
	}
	
	public void boostTorque(float aBoost){
		torque+=aBoost;
	}
	
	/// <summary>
	/// How far (m) an AI car may lead the player before it holds to the player's speed.
	/// </summary>
	public void setTargetDistance(int aDistance){
		targetDistance=aDistance;
	}
	
	public void setTotalRaceLaps(int laps){
		totalLaps=laps;
	}
	
	public void SetDestroyedPlayer(GameObject aWreck){
		destroyedPlayer=aWreck;
		destroyedPlayer.SetActive(false);
	}
	
	public int GetCarColorIndex(){
		return colorIndex;
	}
	
	public void SetCarCoverIndexExcept(int exceptIndex){
		carColor=GetComponentInChildren<CarColor>();
		carColor.randomCoverExcept(exceptIndex);
	}
	
	public void updateSensitivity(){
		steerSensitivity=PlayerPrefs.GetFloat("STEER_SENSITIVITY",70f);
	}
	
	public void mouseSteer(){
		mouseSteerOn=PlayerPrefs.GetInt("MOUSE_STEER_ON")==1;
	}
	
	#endregion
	
	#region race
	
	public void startRacing(){
		racing=true;
		respawnWait=respawnDelay;
		raceTimer.StartTimer();
	}
	
	/// <summary>
	/// After the player's finish: the car drives on as AI and stops reporting to the HUD.
	/// </summary>
	public void doAfterGame(){
		isTarget=false;
	}
	
	/// <summary>
	/// The timer's countdown ran out: the race is over for this car.
	/// </summary>
	public void alarmDone(){
		finishRace();
	}
	
	public int getCurrentLap(){
		return currentLap;
	}
	
	public int getNode(){
		return node;
	}
	
	public float getNodeDist(){
		return nodeDist;
	}
	
	public bool isLapDone(){
		return lapDone;
	}
	
	public int getFinalTime(){
		return finalTime;
	}
	
	public int getFinalScore(){
		return finalScore;
	}
	
	// The next point of a loop from where the car stands: the nearest one, or the one after it if
	// that is already behind.
	int nextIndex(ArrayList points){
		int index=0;
		float best=Mathf.Infinity;
		for(int i=0; i<points.Count; i++){
			float d=(((Transform)points[i]).position-transform.position).sqrMagnitude;
			if(d<best){
				best=d;
				index=i;
			}
		}
		if(isPast(points, index)){
			index=(index+1)%points.Count;
		}
		return index;
	}
	
	// A point is behind the car once the car is beyond it, seen along the way from the point before.
	bool isPast(ArrayList points, int index){
		Vector3 point=((Transform)points[index]).position;
		Vector3 before=((Transform)points[(index+points.Count-1)%points.Count]).position;
		return Vector3.Dot(transform.position-point, point-before)>0f;
	}
	
	// A point is reached within the road's width of it, or once passed on the way from the one
	// before.
	bool isReached(ArrayList points, int index){
		Vector3 point=((Transform)points[index]).position;
		Vector3 before=((Transform)points[(index+points.Count-1)%points.Count]).position;
		float dist=Vector3.Distance(transform.position, point);
		return dist<gameControl.getRoadWidth() || (isPast(points, index) && dist<Vector3.Distance(before, point));
	}
	
	// The check points, or the waypoints when the track has none.
	ArrayList getNodes(){
		Waypoints_Controller checks=gameControl.getCheckpointController();
		if(checks==null){
			checks=gameControl.getWaypointController();
		}
		return checks.GetAllWaypoints();
	}
	
	void trackNodes(){
		ArrayList nodes=getNodes();
		if(nodes.Count<2){
			return;
		}
		// A car short of node 0 (the line) is on lap 0 until it crosses it.
		if(node<0){
			node=nextIndex(nodes);
			currentLap=node==0 ? 0 : 1;
		}
		Transform nodeT=(Transform)nodes[node];
		Transform prevT=(Transform)nodes[(node+nodes.Count-1)%nodes.Count];
		nodeDist=Vector3.Distance(transform.position, nodeT.position);
		if(isReached(nodes, node)){
			passNode(nodes.Count);
		}
		
		if(!isTarget){
			return;
		}
		// The warnings go to the HUD only when they change.
		Vector3 along=nodeT.position-prevT.position;
		bool isWrong=rigidbody.velocity.magnitude>3f && Vector3.Dot(rigidbody.velocity, along)<0f;
		if(isWrong!=wrongWay){
			wrongWay=isWrong;
			gameControl.setWrongWay(wrongWay);
		}
		// Off the track: farther from the line between the nodes than the road is wide.
		Vector3 fromPrev=transform.position-prevT.position;
		Vector3 side=fromPrev-along.normalized*Vector3.Dot(fromPrev, along.normalized);
		side.y=0f;
		bool isOff=side.magnitude>gameControl.getRoadWidth();
		if(isOff!=offTrack){
			offTrack=isOff;
			gameControl.setOffTrack(offTrack);
		}
	}
	
	void passNode(int total){
		if(node==0){
			lapDone=false;
			currentLap++;
			completedOneLap();
		}
		node++;
		if(node>=total){
			node=0;
			lapDone=true;
		}
	}
	
	void completedOneLap(){
		if(raceDone){
			return;
		}
		int now=raceTimer.GetTime();
		if(isTarget && currentLap>1){
			saveBestLap(now-lapStart);
		}
		lapStart=now;
		if(currentLap>totalLaps){
			finishRace();
			return;
		}
		if(isTarget){
			if(currentLap>1){
				gameControl.completedLap();
			}
			gameControl.updateLaps(currentLap);
		}
	}
	
	// A lap of the player's better than the level's saved best (0 while none is saved) is the new best.
	void saveBestLap(int lapTime){
		levelManager levelMan=(levelManager)FindObjectOfType(typeof(levelManager));
		if(levelMan==null){
			return;
		}
		int best=levelMan.GetBestLapTime();
		if(best==0 || lapTime<best){
			levelMan.SetBestLapTime(lapTime);
		}
	}
	
	void finishRace(){
		if(raceDone){
			return;
		}
		raceDone=true;
		raceTimer.StopTimer();
		finalTime=raceTimer.GetTime();
		// The score is the level's prize money, shared out by place.
		int place=gameControl.getRacePosition(this);
		levelManager levelMan=(levelManager)FindObjectOfType(typeof(levelManager));
		if(levelMan!=null){
			int cars=gameControl.listOfCarsInRace.Count;
			finalScore=(int)(levelMan.prizeMoney*(cars+1-place)/cars);
		}
		gameControl.raceComplete(driverName, isAI());
	}
	
	#endregion
	
	#region driving
	
	void FixedUpdate(){
		if(wheels==null){
			return;
		}
		bool grounded=false;
		foreach(wheel w in wheels){
			w.updateWheelPhysics();
			if(w.isDown()){
				grounded=true;
			}
		}
		
		float throttle=0f;
		float steerTo=0f;
		if(racing && !wrecked){
			if(aiControl){
				aiDrive(out throttle, out steerTo);
			}else{
				playerInput(out throttle, out steerTo);
			}
		}
		steer=Mathf.MoveTowards(steer, steerTo, steerSensitivity*0.05f*Time.fixedDeltaTime);
		
		Vector3 velocity=rigidbody.velocity;
		float forwardSpeed=Vector3.Dot(velocity, transform.forward);
		float speed=velocity.magnitude;
		theInputSpeed=speed*2.237f;
		float speedLimit=topSpeed*torque/100f;
		hiSpeed=speed>speedLimit*0.75f;
		shiftGears(Mathf.Abs(forwardSpeed), speedLimit);
		
		if(!grounded){
			return;
		}
		// Drive: the pull falls with each gear, and stops at the gear's top speed.
		float pull=0f;
		if(throttle>0f){
			if(forwardSpeed<gearTop(gear, speedLimit)){
				pull=torque*0.08f*(1.4f-0.15f*gear)*throttle;
				// A gear too high for the speed pulls weakly.
				if(gear>1 && forwardSpeed<gearTop(gear-1, speedLimit)*0.5f){
					pull*=0.4f;
				}
			}
		}else if(throttle<0f){
			// Brakes, then reverse once stopped.
			if(forwardSpeed>0.5f){
				pull=-12f;
			}else if(forwardSpeed>-8f){
				pull=torque*0.04f*throttle;
			}
		}else{
			pull=-forwardSpeed*0.3f;
		}
		if(!aiControl && throttle>0f){
			nitro=Mathf.Min(nitro+Time.fixedDeltaTime/nitroFillTime, 1f);
		}
		if(boostLeft>0f){
			boostLeft-=Time.fixedDeltaTime;
			pull+=boostPull;
		}
		rigidbody.AddForce(transform.forward*pull, ForceMode.Acceleration);
		// The tyres hold the car against sliding sideways.
		float sideSpeed=Vector3.Dot(velocity, transform.right);
		rigidbody.AddForce(-transform.right*sideSpeed*grip, ForceMode.Acceleration);
		// Steering turns the car about its up axis, more as it gets going, the other way in reverse.
		float yaw=steer*maxSteerRate*Mathf.Clamp01(Mathf.Abs(forwardSpeed)/8f)*Mathf.Sign(forwardSpeed);
		Vector3 spin=rigidbody.angularVelocity;
		spin=spin-transform.up*Vector3.Dot(spin, transform.up)+transform.up*yaw;
		rigidbody.angularVelocity=spin;
	}
	
	float gearTop(int aGear, float speedLimit){
		return speedLimit*aGear/numberOfGears;
	}
	
	void shiftGears(float speed, float speedLimit){
		if(isManual && !aiControl){
			return;
		}
		if(gear<numberOfGears && speed>gearTop(gear, speedLimit)*0.95f){
			gear++;
		}
		if(gear>1 && speed<gearTop(gear-1, speedLimit)*0.7f){
			gear--;
		}
	}
	
	void playerInput(out float throttle, out float steerTo){
		throttle=Input.GetAxis("Accelerate");
		if(mouseSteerOn){
			steerTo=Mathf.Clamp((Input.mousePosition.x-Screen.width*0.5f)/(Screen.width*0.5f), -1f, 1f);
		}else{
			steerTo=cInput.GetAxis("CarSteer");
		}
	}
	
	/// <summary>
	/// Steers for the waypoint ahead on its own line (track 1 left of the middle, track 2 right),
	/// eases off for sharp turns, and holds to the player's speed when it leads the player by more
	/// than its target distance.
	/// </summary>
	void aiDrive(out float throttle, out float steerTo){
		throttle=1f;
		steerTo=0f;
		Waypoints_Controller way=gameControl.getWaypointController();
		ArrayList points=way.GetAllWaypoints();
		if(points.Count<2){
			return;
		}
		if(aiPoint<0){
			aiPoint=nextIndex(points);
		}
		if(isReached(points, aiPoint)){
			aiPoint=(aiPoint+1)%points.Count;
		}
		Transform point=(Transform)points[aiPoint];
		Vector3 target=point.position+point.right*((track==2 ? 0.25f : -0.25f)*gameControl.getRoadWidth());
		Vector3 local=transform.InverseTransformPoint(target);
		float angle=Mathf.Atan2(local.x, local.z)*Mathf.Rad2Deg;
		steerTo=Mathf.Clamp(angle/30f, -1f, 1f);
		if(Mathf.Abs(angle)>40f && rigidbody.velocity.magnitude>15f){
			throttle=0.3f;
		}
		GameObject player=gameControl.getPlayer();
		if(player!=null && player!=gameObject && gameControl.getRacePosition(this)<gameControl.getLocalPlayerRacePosition()
			&& Vector3.Distance(player.transform.position, transform.position)>targetDistance
			&& theInputSpeed>gameControl.getUserSpeed()){
			throttle=0f;
		}
	}
	
	void Update(){
		if(!anv || gameControl==null){
			return;
		}
		if(racing && !aiControl){
			if(isManual && cInput.GetButtonDown("GearUp") && gear<numberOfGears){
				gear++;
			}
			if(isManual && cInput.GetButtonDown("GearDown") && gear>1){
				gear--;
			}
			if(cInput.GetButtonDown("BoostCar") && nitro>=1f){
				nitro=0f;
				boostLeft=boostTime;
			}
			if(cInput.GetButtonDown("JumpCar")){
				respawn();
			}
		}
		if(racing && !raceDone && (Time.timeScale==0f)!=timerHeld){
			timerHeld=!timerHeld;
			if(timerHeld){
				raceTimer.StopTimer();
			}else{
				raceTimer.StartTimer();
			}
		}
		if(racing){
			trackNodes();
			checkRespawn();
		}
		if(audio!=null){
			audio.pitch=0.6f+rigidbody.velocity.magnitude/Mathf.Max(gearTop(gear, topSpeed*torque/100f), 1f);
		}
		if(isTarget){
			gameControl.setSpeed(theInputSpeed, gear, (int)theInputSpeed);
			gameControl.updateNitro(nitro);
			if(racing && !raceDone){
				gameControl.updateTimeString(raceTimer.GetFormattedTime(1));
				gameControl.getRacePosition(this);
			}
		}
	}
	
	#endregion
	
	#region crashes
	
	void OnCollisionEnter(Collision collision){
		if(!racing || wrecked){
			return;
		}
		float hit=collision.relativeVelocity.magnitude;
		if(hit>wreckSpeed){
			// The car is wrecked: the wreck stands in its place, the camera looks at it, and the car
			// comes back on the track after the respawn delay.
			wrecked=true;
			respawnWait=respawnDelay;
			if(destroyedPlayer!=null){
				destroyedPlayer.transform.position=transform.position;
				destroyedPlayer.transform.rotation=transform.rotation;
				destroyedPlayer.SetActive(true);
				wreck=destroyedPlayer;
				lookAtWreck=isTarget;
			}
			if(isTarget){
				Camera.main.SendMessage("CrashCam");
			}
			gameControl.spawnExplosion(transform.position);
		}else if(hit>glassBreakSpeed && collision.contacts.Length>0){
			gameControl.spawnGlass(collision.contacts[0].point);
		}
	}
	
	/// <summary>
	/// A wrecked car, or one that lies flipped or stuck, goes back to the track (respawn) after the
	/// respawn delay, once no other car is near it.
	/// </summary>
	void checkRespawn(){
		bool stuck=transform.up.y<0.2f || (!raceDone && rigidbody.velocity.magnitude<1f && aiControl);
		if(!wrecked && !stuck){
			respawnWait=respawnDelay;
			showRespawn(0);
			return;
		}
		respawnWait-=Time.deltaTime;
		showRespawn(Mathf.CeilToInt(Mathf.Max(respawnWait, 0f)));
		if(respawnWait>0f || !gameControl.isSafeToRespawn(this)){
			return;
		}
		respawn();
	}
	
	/// <summary>
	/// Puts the car back on the track, standing still at the last node it passed.
	/// </summary>
	void respawn(){
		ArrayList nodes=getNodes();
		if(node>=0 && nodes.Count>=2){
			Transform back=(Transform)nodes[(node+nodes.Count-1)%nodes.Count];
			transform.position=back.position+Vector3.up;
			transform.rotation=back.rotation;
		}
		rigidbody.velocity=Vector3.zero;
		rigidbody.angularVelocity=Vector3.zero;
		if(wrecked){
			wrecked=false;
			lookAtWreck=false;
			if(destroyedPlayer!=null){
				destroyedPlayer.SetActive(false);
			}
		}
		respawnWait=respawnDelay;
		showRespawn(0);
	}
	
	void showRespawn(int seconds){
		if(isTarget && seconds!=lastRespawnShown){
			lastRespawnShown=seconds;
			gameControl.updateRespawnTime(seconds);
		}
	}
	
	#endregion
}
