/*
 * Drives the track selection strip for career or quick race (isQuick). Start saves user data,
 * ensures one mydBox instance exists and has the level manager parse that mode's levels. setupMenu
 * then runs 0.1 s later to record each child of content, centre the saved track and fill in best
 * times and places. Update slides content toward newPos, steps the selection with the steer axis
 * and, on Submit, stores the chosen level on the user manager. It moves on to car select only when
 * that level is unlocked.
 */
using UnityEngine;
using System.Collections;

public class career_race_menu : MonoBehaviour {

	public GameObject textureObject;
	public GameObject selectSFX;
	public MainMenuManager menuMan;
	
	public GameObject mydBoxPref;
	
	
	public Transform content;
	public UILabel trackLabel;
	
	public bool isQuick=false;
	
	levelManager levelMan;
	UserManager userMan;
	/// <summary>
	/// Index into both xValues and objs for the item under selection.
	/// </summary>
	int currentTracker=0;
	
	bool isWaiting;
	int counter;
	/// <summary>
	/// World x positions of content's children in child order, parallel to objs.
	/// </summary>
	ArrayList xValues;
	ArrayList objs;
	
	Vector3 newPos;
	
	level_menu_item levelItem;
	
	int threeStars;
	
	// Use this for initialization
	void Start () {
		
		isWaiting=true;
		currentTracker=0;
		
		GameObject report=GameObject.Find("Reporting");
	
		userMan=(UserManager)FindObjectOfType(typeof(UserManager));
		userMan.saveData();
		
		
		// Looks for an existing copy by the name Unity gives instantiated prefabs, so returning to
		// this scene does not add another.
		GameObject dboxObj=GameObject.Find("mydBox(Clone)");
		if(dboxObj==null){
			Instantiate(mydBoxPref);
		}
		
		levelMan=(levelManager)FindObjectOfType(typeof(levelManager));
		
		levelMan.parseLevels(isQuick);
		
		Invoke("setupMenu", 0.1f);
		
		// Steering is locked for 3 s, well after setupMenu fills xValues, which the steer handling
		// indexes.
		Invoke("unlockScroller", 3f);
	}
	
	void setupMenu(){
		
		xValues=new ArrayList();
		objs=new ArrayList();
		
		 newPos=content.position;
		
		foreach(Transform child in content){
			Debug.Log("Child: "+counter+"  "+child.gameObject.name+"  "+child.position.x);
			counter++;
			xValues.Add(child.position.x);
			
			levelItem=child.GetComponent<level_menu_item>();
			objs.Add(levelItem);
			
			
			
			
		}
		
		
		if(isQuick){
			currentTracker=userMan.levelNumber;
			newPos.x=(float)xValues[currentTracker];
			// Content moves by minus the item's x; for example, an item at x 12 sends content to
			// -12, bringing that item to x 0 when content started at 0.
			newPos.x=-newPos.x;				// set up creep on menu
		}else {
			currentTracker=userMan.currentLevelNumber;
			newPos.x=(float)xValues[currentTracker];
			newPos.x=-newPos.x;		
			
			int unlockCheck=userMan.unlockLevelNum;
			int progCheck=userMan.GetProgress();
			trackLabel.text="One more track to go!"+unlockCheck+" / "+progCheck;
			
			
			// Reaching full progress shows the end screen once; the endRecordShown flag is saved so it won't
			// repeat.
			if(progCheck >= 100 && !userMan.endRecordShown){
				
				Application.LoadLevel("EndRecord");
				userMan.endRecordShown=true;
				userMan.updateFile();
				
			}
			
		}
		
		setupPlaces();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each frame covers a share of the remaining gap set by Time.deltaTime*4, about 6.7% at 60
		// fps, which gives an eased slide.
		content.position=Vector3.Lerp(content.position, newPos, Time.deltaTime*4);
		
		// In the editor, F6 unlocks everything and reloads this scene.
		if(Application.isEditor){
			if(Input.GetKeyDown(KeyCode.F6)){
				userMan.UnlockAll();
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		
		if(!isWaiting && !menuMan.releasedButton){
			if(cInput.GetAxis("CarSteer") > 0.3f){
				currentTracker+=1;
				Debug.Log("plus "+currentTracker);
				
				// Steps wrap: past the last item goes to 0, and before the first goes to the last.
				if(currentTracker >=  xValues.Count){
					currentTracker=0;
				}
				
				isWaiting=true;
				
				Invoke("unlockScroller", 0.5f);
				
				newPos.x=(float)xValues[currentTracker];
			
				
				newPos.x=-newPos.x;	
				
				GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
			}
			if(cInput.GetAxis("CarSteer") < -0.3f){
				currentTracker-=1;
				Debug.Log("plus "+currentTracker);
				if(currentTracker < 0){
					currentTracker=xValues.Count-1;
				}
				isWaiting=true;
				
				Invoke("unlockScroller", 0.5f);
				
				newPos.x=(float)xValues[currentTracker];
				
				newPos.x=-newPos.x;	
				
				GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
				
			}
		}
		
		// Submit waits for setupMenu (0.1 s after Start), which fills the item list.
		if(cInput.GetKeyUp("Submit") && !menuMan.releasedButton && objs != null){
			GameObject selectClone=(GameObject)Instantiate(textureObject,transform.position, Quaternion.identity);
			
			
			
			   
			
			// objs is in child order, so currentTracker picks the same item the strip is centred
			// on.
			level_menu_item item=(level_menu_item)objs[currentTracker];
			Debug.Log("set described level "+item.level);
			
			userMan.SetLevel(item.level);
			userMan.SetUnlockCar(item.carToUnlock);
			userMan.SetUnlockTrack(item.trackToUnlock);
			menuMan.selectedLevel=item.level;
			
			
			bool hasUnlock=false;
			Debug.Log("Tracker is "+currentTracker);
			// Quick race needs the track unlocked; career needs playerLevel to reach the level
			// number.
			if(isQuick){
				userMan.levelNumber=currentTracker;
				if(userMan.isTrackUnlocked(item.level-1)){
					hasUnlock=true;
				}
				
				
			} else{
				userMan.currentLevelNumber=currentTracker;
				if(userMan.playerLevel >= item.level){
					hasUnlock=true;
				}
				
				
				
			}
			
			if(hasUnlock){
				levelMan.getFilename(item.level);
			
				menuMan.goCarSelect();
			}
			
		}
		
		if(cInput.GetKeyUp("Back") && !menuMan.releasedButton){
			menuMan.goBack();
			
			GameObject selectClone=(GameObject)Instantiate(textureObject,transform.position, Quaternion.identity);
		}
	}
	
	void unlockScroller(){
		isWaiting=false;
	}
	
	/// <summary>
	/// For each item j, shows the best lap time and top finishing place for the current mode.
	/// </summary>
	void setupPlaces(){
		
		level_menu_item item;
		int highpos;
		for(int j=0; j<objs.Count;j++){
			item=(level_menu_item)objs[j];
			
			if(isQuick){
				item.updateBestTime(userMan.GetBestLapTimeQuickIndex(j));
				highpos=userMan.getTopQuickRacePos(j);
				
			} else {
				item.updateBestTime(userMan.GetBestLapTimeCareerIndex(j));
				highpos=userMan.getTopCareerRacePos(j);
			}
			
			if(highpos!=-1){
				item.setPlace(highpos);
			}
			else{
				// A top place of -1 means no record, and 100 is passed in its place.
				item.setPlace(100);
			}
		}
		
		
	}
}
