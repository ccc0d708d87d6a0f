/*
 * Holds the selected level's settings and the race setup for gameController, and stays alive
 * across scene loads once Init runs. Parsing is passed on to the levelLoader. selectLevel then
 * copies one parsed aLevel into the public fields here. isQuickPlay, taken from that level,
 * decides whether car lists and best lap times come from the user's quick-play data or from career
 * data.
 */
using UnityEngine;
using System;
using System.Collections;

public class levelManager : MonoBehaviour {

    public levelLoader theLoader;

    public aLevel theLevel;

	public string levelGFX;
	public string levelName;

    public int unlockTime;
    public string label = "TRUCK MADNESS";
    public int totalLaps = 2;
    public int difficulty = 1;
    public int mouseDifficulty = 5;
    public int blm_bestLap = 40;

    public ArrayList availableCars;

    public string level_filename;

    public int level_ID = -1;

    public bool hasUnlock;
    public float prizeMoney;

    public UserManager holderUser;

	int bestTime;

	public bool isQuickPlay;

    // Race setup that gameController reads from this object.
    public int totalPlayers = 6;
    public int userPickedCar;
    public bool useCarsFromCareer;
    public float diffTorqueBoost;
    public bool careerMode;
    public bool isBossMode;

    // The level's cars, the user manager and the quick-play flag under the names other scripts use.
    public ArrayList listOfVehicle
    {
        get { return availableCars; }
    }

    public UserManager userManager
    {
        get { return holderUser; }
    }

    public bool isQuickRace
    {
        get { return isQuickPlay; }
    }

    public bool quickRaceMode
    {
        get { return isQuickPlay; }
    }

    string saveName;

    int shotCounter;

    /// <summary>
    /// Passes holderUser on to the loader, so setUserManager has to be called before Init, or the
    /// loader gets null.
    /// </summary>
    public void Init()
    {
        this.gameObject.name = Helper.PARAMETER_PREDATACONTROLLER;

        DontDestroyOnLoad(this.transform.gameObject);
        theLoader.setUserManager(holderUser);
    }
	
	public void Update () {
	    // The counter goes up before the name is built, so the first screenshot uses 1. The
	    // counter starts at zero again each session, so new shots reuse the same file names.
	    if (Input.GetKeyUp(KeyCode.F1))
        {
            shotCounter++;
            saveName= Application.dataPath + Helper.PARAMETER_SCREENSHOT + shotCounter.ToString() + Helper.PARAMETER_PNG;

            Application.CaptureScreenshot(saveName);
        }
	}
    /// <summary>
    /// The bestTime parameter hides the field of the same name; only the parameter is written to
    /// the user.
    /// </summary>
    public void tellUser(int finalPosition, int bestTime, int finalScore, string currentLevel)
    {
        holderUser.finalTime = bestTime;
        holderUser.score = finalScore;
        holderUser.finalPosition = finalPosition;
        holderUser.recentTime = currentLevel;

    }

    public void parseLevels(bool QuickPlay)
    {
        theLoader.parseLevels(QuickPlay);
    }

    public void setUserManager(UserManager manU)
    {
        holderUser = manU;
    }
	

    /// <summary>
    /// Sets up a default car list of 4 and 1 only when none is set; a list already copied by
    /// selectLevel is kept.
    /// </summary>
    public void hasDoneInit()
    {
		if(availableCars == null)
		{	
 
			availableCars = new ArrayList();
			availableCars.Add(4);
			availableCars.Add(1);
		}
		else{				
			Debug.Log("Already Loaded" + availableCars.Count);
		}
    }

    /// <summary>
    /// Career mode returns the level's own list, so selectLevel or hasDoneInit has to have set
    /// availableCars first.
    /// </summary>
    public ArrayList GetAvailableCarTypes()
    {
        Debug.Log(Helper.PARAMETER_AVAILABLECARTYPES + isQuickPlay);
		if(isQuickPlay)
		{		
			return holderUser.GetAvailableCars();
		}
		else
		{		
			Debug.Log(Helper.PARAMETER_LEVELCARS + isQuickPlay + Helper.PARAMETER_COUNT + availableCars.Count);
			return availableCars;
		}
    }

    /// <summary>
    /// Needs parseLevels to have built an entry with this ID. Place and playerLevel from the aLevel
    /// are not copied here.
    /// </summary>
    public void selectLevel(int levelID)
    {
        Debug.Log(Helper.PARAMETER_SELECTINGLEVEL);
        theLevel = theLoader.getLevel(levelID);
        Debug.Log(Helper.PARAMETER_LEVELFOUND);

        level_ID = theLevel.matchingID;

        levelGFX = theLevel.graphicName;
        label = theLevel.label;
        totalLaps = theLevel.totalLaps;
        difficulty = theLevel.difficulty;
        mouseDifficulty = theLevel.mouseDifficulty;
        availableCars = theLevel.availableCars;
        level_filename = theLevel.filename;
        unlockTime = theLevel.unlockTime;
        hasUnlock = theLevel.hasUnlock;
        // This flag then steers GetAvailableCarTypes, SetBestLapTime and GetBestLapTime until
        // another level is selected.
        isQuickPlay = theLevel.isQuickPlay;
		prizeMoney  = theLevel.prizeMoney;

        Debug.Log(Helper.PARAMETER_QUICKPLAY + theLevel.isQuickPlay);
        
        Debug.Log(Helper.PARAMETER_LEVELSELECTED);
    }

    /// <summary>
    /// Selecting the level is a side effect of this call, so every field copied by selectLevel
    /// changes as well.
    /// </summary>
    public string getFilename(int whichID)
    {
        selectLevel(whichID);
        if(level_filename == null)
        {
            Debug.LogError(Helper.PARAMETER_NOFILENAME);
        }
        return level_filename; 
    }

    void OnApplicationQuit()
    {
        Destroy(this.transform.gameObject);
    }

    /// <summary>
    /// Stores the time under quick-play or career best according to the currently selected level's
    /// mode.
    /// </summary>
    public void SetBestLapTime(int aTime)
    {
        if (isQuickPlay)
        {
            holderUser.SetBestLapTimeQuick(aTime);
        }
        else
        {
            holderUser.SetBestLapTimeCareer(aTime);
        }
    }

    public int GetBestLapTime()
    {
        if(isQuickPlay)
        {
            bestTime = holderUser.GetBestLapTimeQuick();
        }
        else
        {
            bestTime = holderUser.GetBestLapTimeCareer();
        }
        return bestTime;
    }
}
