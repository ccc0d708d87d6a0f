/*
 * Keeps one save slot's player progress (XP, level, unlocked cars and tracks, current and highest
 * career level, selected car and track) in fields and mirrors it to PlayerPrefs under keys that
 * end in the slot number. Start calls loadUserData, which reads the slot when its user name key
 * exists and otherwise writes defaults through resetUserData; both paths then remove duplicate
 * cars and set canSave. Progress methods change fields and then call saveUserData, either directly
 * through updateFile or checkLevelNum. Best lap times and top positions bypass the fields and go
 * straight to PlayerPrefs, keyed by levelNumber for quick races and currentLevelNumber for career.
 * The lowercase properties are read-only or pass-through aliases of other fields.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Xml.Serialization;
using System.Text;

using Object = UnityEngine.Object;

public class UserManager : MonoBehaviour {
	
	/// <summary>
	/// Holds boxed car numbers. Every reader casts entries with (int), so only ints may be added.
	/// </summary>
	[NonSerialized]
	public ArrayList unlockedCars;
	[NonSerialized]
	public ArrayList unlockedTracks;
	/// <summary>
	/// Car that unlockCar adds; set it through SetUnlockCar before calling unlockCar.
	/// </summary>
	public int unlockCarNum;
	public int unlockTrackNum;
	[NonSerialized]
	public int levelNumber;
	[NonSerialized]
	public int selectedLevel;
	[NonSerialized]
	public int trackIndex;
	[NonSerialized]
	public int carNumber = 1;
	[NonSerialized]
	public int homeTrack;
	[NonSerialized]
	public int currentLevelNumber;
	/// <summary>
	/// Starts at 3, is reset to 3, grows by 3 in unlockCareerEvent and is set to 43 by UnlockAll.
	/// </summary>
	public int unlockLevelNum = 3;
	public int currentCareerLevel;
	public string userName = "Racer";
	public int numberOfLevels;
	public string bestLapTimeKey;
	public int playerLevel;
	public int numTries;
	public float currentXP = 0.0f;
	public float tempXP = 0.0f;
	public int numBarrels;
	public bool fakeTouchTest;
	public bool debugUnlockCars;
	
	/// <summary>
	/// Suffix of every PlayerPrefs key, so each slot keeps its own copy of all saved values.
	/// </summary>
	public int userSlot = 1;
	/// <summary>
	/// Scratch result shared by unlockCar, isTrackUnlocked and unlockTrack.
	/// </summary>
	private bool availableForPurchase;
	
	/// <summary>
	/// Whether the end screen (EndRecord) was shown for full career progress; saved with the slot.
	/// </summary>
	[NonSerialized]
	public bool endRecordShown;
	
	// The last race's result, told by levelManager.tellUser.
	[NonSerialized]
	public int finalTime;
	[NonSerialized]
	public int score;
	[NonSerialized]
	public int finalPosition;
	[NonSerialized]
	public string recentTime;
	
	public int race_index {
		get { return currentLevelNumber; }
	}
	
	public int currentactivetrack {
		get { return currentLevelNumber; }
	}
	
	public int quickRaceLevelNum {
		get { return selectedLevel; }
		set { selectedLevel = value; }
	}
	
	public int level {
		get { return playerLevel; }
	}
	
	public float progressLevel {
		get { return tempXP; }
		set { tempXP = value; }
	}
	
	public float progressLevelNew {
		get { return currentXP; }
	}
	
	public int rank {
		get { return finalPosition; }
	}
	
	public int cash {
		get { return score; }
	}
	
	/// <summary>
	/// Stays false until a load or reset has filled the fields. Only saveData checks it;
	/// saveUserData writes regardless.
	/// </summary>
	private bool canSave;
	/// <summary>
	/// Counts finishedRace calls. It is not written to PlayerPrefs.
	/// </summary>
	private int updNum;
	/// <summary>
	/// Holds the last key built by the lap time and position methods.
	/// </summary>
	private string prefKey;
	
	/// <summary>
	/// Scratch state for checkForCarDuplicates and checkDup.
	/// </summary>
	private ArrayList untempArray;
	private bool hasChangedSomething;
	private bool isDuplicate;
	
	public void Start(){
		
		canSave = false;
				
		// Loading fills the lists anew. Debug cars 1-10 are added after it, and
		// checkForCarDuplicates drops any repeats on the next save.
		unlockedCars = new ArrayList();
		unlockedTracks = new ArrayList();
		
		loadUserData(userSlot);
		if(debugUnlockCars){
			for(int i = 1; i < 11; i++){
				unlockedCars.Add(i);
			}
		}
	}

	/// <summary>
	/// Saves the current slot on quit, without checking canSave.
	/// </summary>
	public void OnApplicationQuit(){
		saveUserData(userSlot);
	}
	
	/// <summary>
	/// Cars 1 to 27 are added only with debugUnlockCars and may repeat owned cars; the next save
	/// drops the repeats.
	/// </summary>
	public void UnlockAll(){
		if(debugUnlockCars){
			for(int i = 1; i < 28; i++){
				unlockedCars.Add(i);
			}
		}
		unlockLevelNum = 43;
		currentCareerLevel = 43;
	}
	
	/// <summary>
	/// Only changes the key suffix. Nothing is reloaded, so call loadUserData to read the new slot.
	/// </summary>
	public void setSlot(int aSlot){
		
		userSlot = aSlot;
		
		
	}
	
	/// <summary>
	/// Keeps the lowest, i.e. best, position. With 3 stored, racePos 2 stores 2 and racePos 5
	/// leaves 3.
	/// </summary>
	public void checkTopQuickRacePos(int racePos){
		string prefKeyName = "_QuickRaceTopPos_"+levelNumber+"_"+userSlot;
		if(!PlayerPrefs.HasKey(prefKeyName)){
			PlayerPrefs.SetInt(prefKeyName, racePos);
		} else {
			int tPos = PlayerPrefs.GetInt(prefKeyName);
			if(tPos > racePos){
				PlayerPrefs.SetInt(prefKeyName, racePos);
			}
		}
	}
	
	/// <summary>
	/// Same rule as the quick race check, keyed by currentLevelNumber instead of levelNumber.
	/// </summary>
	public void checkTopCareerRacePos(int racePos){
		string prefKeyName = "_CareerTopPos_"+currentLevelNumber+"_"+userSlot;
		if(!PlayerPrefs.HasKey(prefKeyName)){
			PlayerPrefs.SetInt(prefKeyName, racePos);
		} else {
			int tPos = PlayerPrefs.GetInt(prefKeyName);
			if(tPos > racePos){
				PlayerPrefs.SetInt(prefKeyName, racePos);
			}
		}
	}
	
	/// <summary>
	/// Overwrites without comparing, so the caller must decide whether the time is a new best.
	/// </summary>
	public void SetBestLapTimeCareer(int aTime){
		prefKey = "_CareerBestLapTime_"+currentLevelNumber+"_"+userSlot;
		PlayerPrefs.SetInt(prefKey, aTime);
	}
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, and resetTimes also writes 0, so 0 means no
	/// time recorded.
	/// </summary>
	public int GetBestLapTimeCareer(){
		prefKey = "_CareerBestLapTime_"+currentLevelNumber+"_"+userSlot;
		int bLapTime = PlayerPrefs.GetInt(prefKey);
		return bLapTime;
	}
	
	public void SetBestLapTimeQuick(int aTime){
		prefKey = "_QuickRaceBestLapTime_"+levelNumber+"_"+userSlot;
		PlayerPrefs.SetInt(prefKey, aTime);
	}
	
	public int GetBestLapTimeQuick(){
		prefKey = "_QuickRaceBestLapTime_"+levelNumber+"_"+userSlot;
		int bLapTime = PlayerPrefs.GetInt(prefKey);
		return bLapTime;
	}
	
	/// <summary>
	/// Reads a given quick race level instead of the current levelNumber.
	/// </summary>
	public int GetBestLapTimeQuickIndex(int ind){
		prefKey = "_QuickRaceBestLapTime_"+ind+"_"+userSlot;
		int bLapTime = PlayerPrefs.GetInt(prefKey);
		Debug.Log("BestLapTimeQuickIndex: "+bLapTime);
		return bLapTime;
	}
	
	public int GetBestLapTimeCareerIndex(int ind){
		prefKey = "_CareerBestLapTime_"+ind+"_"+userSlot;
		int bLapTime = PlayerPrefs.GetInt(prefKey);
		Debug.Log ("BestLapTimeCmatIndex: "+bLapTime);
		return bLapTime;
	}
	
	/// <summary>
	/// Deletes career top positions for levels 0 to 49 only; quick race positions stay.
	/// </summary>
	public void clearPositions(){
		for(int i = 0; i < 50; i++){
			prefKey = "_CareerTopPos_"+i+"_"+userSlot;
			if(PlayerPrefs.HasKey(prefKey)){
				PlayerPrefs.DeleteKey(prefKey);
			}
		}
	}
	
	/// <summary>
	/// Returns -1 when no position was ever recorded for that race.
	/// </summary>
	public int getTopCareerRacePos(int theRace){
		
		prefKey = "_CareerTopPos_"+theRace+"_"+userSlot;
		if(PlayerPrefs.HasKey(prefKey)){
			int tPos = PlayerPrefs.GetInt(prefKey);
			return tPos;
		} else {
			return -1;
		}
	}
	
	public int getTopQuickRacePos(int theRace){
		
		prefKey = "_QuickRaceTopPos_"+theRace+"_"+userSlot;
		if(PlayerPrefs.HasKey(prefKey)){
			int tPos = PlayerPrefs.GetInt(prefKey);
			return tPos;
		} else {
			return -1;
		}
	}
	
	public void finishedRace(){
		updNum++;
		checkLevelNum();
	}
	
	/// <summary>
	/// Raises the highest career level reached, then saves. With currentLevelNumber 5 and
	/// currentCareerLevel 3 it becomes 5; a replayed lower level leaves it unchanged.
	/// </summary>
	public void checkLevelNum(){
		
		if(currentLevelNumber > currentCareerLevel){
			currentCareerLevel = currentLevelNumber;
		}
		saveUserData(userSlot);
	}
	
	/// <summary>
	/// Each level is worth 100/11, about 9.09 percent, plus 1. playerLevel 4 gives 1 + (int)36.36 =
	/// 37; playerLevel 12 gives 110, capped to 100. Zero XP returns 0 whatever the level.
	/// </summary>
	public int GetProgress(){
		int numLevels = 11;
		float progVal = 100.0f / numLevels;
		int aNum = 1 + (int)(progVal * playerLevel);
		if(currentXP == 0){
			aNum = 0;
		}
		if(aNum > 100){
			aNum = 100;
		}
		return aNum;
	}
	
	
	
	public void updateFile(){
		
		saveUserData(userSlot);
		
	}
	
	
	/// <summary>
	/// Writes 0 to both lap time keys for levels 0 to 42.
	/// </summary>
	private void resetTimes(){
		string tKey;
		for(int i = 0; i < 43; i++){
			tKey = "_CareerBestLapTime_"+i+"_"+userSlot;
			PlayerPrefs.SetInt(tKey, 0);
			tKey = "_QuickRaceBestLapTime_"+i+"_"+userSlot;
			PlayerPrefs.SetInt(tKey, 0);
		}
		
	}
	
	/// <summary>
	/// Restores defaults: cars 1 to 3, tracks 0 and 1, level 1, zero XP, then writes every slot
	/// key. userName, carNumber and numBarrels keep their current values and are saved as they are.
	/// </summary>
	public void resetUserData(){
		clearPositions();
		int uS = userSlot;
		unlockedCars = new ArrayList();
		unlockedTracks = new ArrayList();
		
		unlockedCars.Add(1);
		unlockedCars.Add(2);
		unlockedCars.Add(3);
		
		unlockedTracks.Add(0);
		unlockedTracks.Add(1);
		
		playerLevel = 1;
		tempXP = 0;
		currentXP = 0;
		
		unlockLevelNum = 3;
		
		currentCareerLevel = 0;
		endRecordShown = false;
		resetTimes();
		
		PlayerPrefs.SetString("_UserName_"+uS, userName);
		PlayerPrefs.SetFloat("_TempXp_"+uS, tempXP);
		PlayerPrefs.SetFloat("_CurrentXp_"+uS, currentXP);
		PlayerPrefs.SetInt("_CurrentLevelNum_"+uS, 1);
		
		PlayerPrefs.SetInt("_UnlockLevelNum_"+uS, unlockLevelNum);
		PlayerPrefs.SetInt("_NumBarrels_"+uS, numBarrels);
		
		PlayerPrefs.SetInt("_NumCarsAvail_"+uS, unlockedCars.Count);
		
		for(int i = 0; i < unlockedCars.Count; i++){
			int k = (int)unlockedCars[i];
			PlayerPrefs.SetInt("_UnlockedCarData_"+uS+"_"+i, k);
		}
		
		
		PlayerPrefs.SetInt("_NumTracksAvail_"+uS, unlockedTracks.Count);
		// Zeroed before the key writes below, so the slot saves 0 for the current level, track and
		// career level.
		currentLevelNumber = 0;
		levelNumber = 0;
		homeTrack = 0;
		for(int i = 0; i < unlockedTracks.Count; i++){
			int k = (int)unlockedTracks[i];
			PlayerPrefs.SetInt("_UnlockedTrackData_"+uS+"_"+i, k);
		}
		
		PlayerPrefs.SetInt("_CarNumber_"+uS, carNumber);
		PlayerPrefs.SetInt("_CurrentLevelNumber_"+uS, currentLevelNumber);
		PlayerPrefs.SetInt("_TrackNumber_"+uS, levelNumber);
		PlayerPrefs.SetInt("_CurrentCareerLevel_"+uS, currentCareerLevel);
		PlayerPrefs.SetInt("_EndRecord_"+uS, 0);
		
		if(fakeTouchTest){
			PlayerPrefs.SetInt("_FakeTouch_"+uS, 1);
		} else {
			PlayerPrefs.SetInt("_FakeTouch_"+uS, 0);
		}
		
		checkForCarDuplicates();
		canSave = true;
		
	}
	
	/// <summary>
	/// Whether the user name key exists decides between reading the slot and writing defaults.
	/// </summary>
	public void loadUserData(int slotNum){
		
		if(PlayerPrefs.HasKey("_UserName_"+slotNum)){
			userName = PlayerPrefs.GetString("_UserName_"+slotNum);
			tempXP = PlayerPrefs.GetFloat("_TempXp_"+slotNum);
			currentXP = PlayerPrefs.GetFloat("_CurrentXp_"+slotNum);
			unlockLevelNum = PlayerPrefs.GetInt("_UnlockLevelNum_"+slotNum);
			numBarrels = PlayerPrefs.GetInt("_NumBarrels_"+slotNum);
			playerLevel = PlayerPrefs.GetInt("_CurrentLevelNum_"+slotNum);
			// A missing or zero level key reads as 0 and is raised to 1.
			if(playerLevel < 1){
				playerLevel = 1;
			}
			// The lists are read anew, so nothing from a slot loaded before stays. Only the first
			// "count" entries are read. Entries left over from an earlier, longer list are ignored.
			unlockedCars = new ArrayList();
			unlockedTracks = new ArrayList();
			int numUnlockedCars = PlayerPrefs.GetInt("_NumCarsAvail_"+slotNum);
			int curUnlockedCarLoop;
			for(curUnlockedCarLoop = 0; curUnlockedCarLoop < numUnlockedCars; curUnlockedCarLoop++){
				int tNum = PlayerPrefs.GetInt("_UnlockedCarData_"+slotNum+"_"+curUnlockedCarLoop);
				unlockedCars.Add(tNum);
			}
			
			int numUnlockedTracks = PlayerPrefs.GetInt("_NumTracksAvail_"+slotNum);
			int curUnlockedTrackLoop;
			for(curUnlockedTrackLoop = 0; curUnlockedTrackLoop < numUnlockedTracks; curUnlockedTrackLoop++){
				int tNum = PlayerPrefs.GetInt("_UnlockedTrackData_"+slotNum+"_"+curUnlockedTrackLoop);
				unlockedTracks.Add(tNum);
			}
			
			
			carNumber = PlayerPrefs.GetInt("_CarNumber_"+slotNum);
			currentLevelNumber = PlayerPrefs.GetInt("_CurrentLevelNumber_"+slotNum);
			levelNumber = PlayerPrefs.GetInt("_TrackNumber_"+slotNum);
			currentCareerLevel = PlayerPrefs.GetInt("_CurrentCareerLevel_"+slotNum);
			endRecordShown = PlayerPrefs.GetInt("_EndRecord_"+slotNum) == 1;
			
			int tempFakeTouch = PlayerPrefs.GetInt("_FakeTouch_"+slotNum);
			if(tempFakeTouch == 1){
				fakeTouchTest = true;
			} else {
				fakeTouchTest = false;
			}
			
		} else {
			resetUserData();
		}
		
		
		// Runs after either branch, so lists repeated by earlier saves are cleaned on every load.
		checkForCarDuplicates();
		canSave = true;
	}
	
	/// <summary>
	/// Removes duplicate cars first, so the saved count matches the entries written. A null list
	/// skips its keys and leaves the old count in place.
	/// </summary>
	public void saveUserData(int slotNum){
		checkForCarDuplicates();
		
		Debug.Log ("Saving "+slotNum);
			
		int uS = slotNum;		
		
		PlayerPrefs.SetString("_UserName_"+uS, userName);
		PlayerPrefs.SetFloat("_TempXp_"+uS, tempXP);
		PlayerPrefs.SetFloat("_CurrentXp_"+uS, currentXP);
		PlayerPrefs.SetInt("_UnlockLevelNum_"+uS, unlockLevelNum);
		PlayerPrefs.SetInt("_NumBarrels_"+uS, numBarrels);
		PlayerPrefs.SetInt("_CurrentLevelNum_"+uS, playerLevel);
		if(unlockedCars != null){
			PlayerPrefs.SetInt("_NumCarsAvail_"+uS, unlockedCars.Count);
			for(int i = 0; i < unlockedCars.Count; i++){
				int k = (int)unlockedCars[i];
				PlayerPrefs.SetInt("_UnlockedCarData_"+uS+"_"+i, k);
				
			}
			
		}

		if(unlockedTracks != null){
			
			PlayerPrefs.SetInt("_NumTracksAvail_"+uS, unlockedTracks.Count);
			
			for(int i = 0; i < unlockedTracks.Count; i++){
				int k = (int)unlockedTracks[i];
				PlayerPrefs.SetInt("_UnlockedTrackData_"+uS+"_"+i, k);
			}
		}
		
		PlayerPrefs.SetInt("_CarNumber_"+uS, carNumber);
		PlayerPrefs.SetInt("_CurrentLevelNumber_"+uS, currentLevelNumber);
		PlayerPrefs.SetInt("_TrackNumber_"+uS, levelNumber);
		PlayerPrefs.SetInt("_CurrentCareerLevel_"+uS, currentCareerLevel);
		PlayerPrefs.SetInt("_EndRecord_"+uS, endRecordShown ? 1 : 0);
		
		if(fakeTouchTest){
			PlayerPrefs.SetInt("_FakeTouch_"+uS, 1);
		} else {
			PlayerPrefs.SetInt("_FakeTouch_"+uS, 0);
		}
		
	}
	
	/// <summary>
	/// Guarded variant for callers that may run before loading has finished.
	/// </summary>
	public void saveData(){
		if(canSave){
			
			saveUserData(userSlot);
		}
	}
	
	/// <summary>
	/// Only stores the number; call unlockTrack to add and save it.
	/// </summary>
	public void SetUnlockTrack(int aTrack){
		unlockTrackNum = aTrack;
	}
	
	public void SetUnlockCar(int aCar){
		
		unlockCarNum = aCar;
	}
	
	
	public void SetLevel(int currentLevel){
		selectedLevel = currentLevel;
		
	}
	
	public ArrayList GetAvailableCars(){
		return unlockedCars;
	}
	
	/// <summary>
	/// Only 35% of the amount is kept: 10 adds 3.5.
	/// </summary>
	public void addXP(float anAmount){
		currentXP = currentXP + anAmount*.35f;
		updateFile();
	}
	
	/// <summary>
	/// Copies the new XP into tempXP (progressLevel), then saves.
	/// </summary>
	public void updateXP(){
		tempXP = currentXP;
		updateFile();
	}
	/// <summary>
	/// A level costs 1.0 XP, so 1.2 becomes 0.2. unlockCareerEvent saves once and updateFile saves
	/// again.
	/// </summary>
	public void levelUp(){
		tempXP = 0;
		currentXP = currentXP - 1f;
		playerLevel++;
		unlockCareerEvent();
		updateFile();
	}
	
	
	/// <summary>
	/// untempArray refers to the same list as unlockedCars, so removals in checkDup change the
	/// loop's Count. Only the last index's result decides whether the scan repeats. Example:
	/// [1,2,1]: index 0 removes the later 1 giving [1,2]; index 1 finds nothing, so no repeat.
	/// </summary>
	public void checkForCarDuplicates(){
		
		untempArray =	unlockedCars;
		if(untempArray == null){
			return;
		}
		if(untempArray.Count < 1){
			return;
		}
		isDuplicate = false;
		for(int j = 0; j < untempArray.Count; j++){
			isDuplicate = checkDup((int)untempArray[j], j);
		}
		
		if(isDuplicate){
			checkForCarDuplicates();
		}
		
	}
	
	/// <summary>
	/// Removes every other entry equal to whichOne, keeping the one at anIndex, and reports whether
	/// any were removed.
	/// </summary>
	private bool checkDup(int whichOne, int anIndex){
		hasChangedSomething = false;
		for(int i = 0; i < unlockedCars.Count; i++){
			
			int j = (int)unlockedCars[i];	
			if(whichOne == j && anIndex != i){
				unlockedCars.RemoveAt(i);
				hasChangedSomething = true;
			}
		}
		return hasChangedSomething;
	}
	
	/// <summary>
	/// Adds and saves the car only when it is not owned yet; returns true when added, false when
	/// already owned.
	/// </summary>
	public bool unlockCar(){
		availableForPurchase = true;
		
		for(int i = 0; i < unlockedCars.Count; i++){
			
			int j = (int)unlockedCars[i];	
			if(j == unlockCarNum){
				
				availableForPurchase = false;
			}
		}
		
		if(availableForPurchase){
			unlockedCars.Add(unlockCarNum);
			updateFile();
		} 
		
		
		return availableForPurchase;
	}
	
	/// <summary>
	/// A null list is replaced by one holding track 1; that list is not saved here.
	/// </summary>
	public bool isTrackUnlocked(int whichTrack){
		if(unlockedTracks == null){
			unlockedTracks = new ArrayList();
			unlockedTracks.Add (1);
		}
		availableForPurchase = false;
		
		for(int i = 0; i < unlockedTracks.Count; i++){
			
			int j = (int)unlockedTracks[i];	
			if(j == whichTrack){
				
				availableForPurchase = true;
			}
		}
		return availableForPurchase;
	}
	
	/// <summary>
	/// Same rule as unlockCar, for unlockTrackNum.
	/// </summary>
	public bool unlockTrack(){
		availableForPurchase = true;
		
		for(int i = 0; i < unlockedTracks.Count; i++){
			
			int j = (int)unlockedTracks[i];	
			if(j == unlockTrackNum){
				
				availableForPurchase = false;
			}
		}
		
		if(availableForPurchase){
			unlockedTracks.Add(unlockTrackNum);
			updateFile();
		} 
		
		
		return availableForPurchase;
	}
	/// <summary>
	/// Adds three career events per call, e.g. 3 to 6, saves, and always returns true.
	/// </summary>
	public bool unlockCareerEvent(){
		
		unlockLevelNum = unlockLevelNum + 3;
		updateFile();
		return true;
	}
}
