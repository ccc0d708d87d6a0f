/*
 * Drives an in-race HUD and the two end-of-race screens. Gameplay code pushes state in through the
 * public setters, which mostly just store fields; OnGUI then scales IMGUI drawing to a 1024x768
 * layout and, by menuState, either copies those fields into the NGUI labels (0), shows the
 * finished screen (1) or draws the results list (2). Update holds menuState at 0 until
 * nowReadyToShowResults sets readyForResults, then moves it from 0 to 1. The two end screens
 * ignore input until buttonsLocked is cleared, and a key press on the finished screen advances to
 * the results screen.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class inGameUI : MonoBehaviour
{
	// Timer text
	public UILabel timerLbl;

	// Message text
	public UILabel messageLbl;

	// Speed graphic
	public Texture speedTexture;

	// Speed fuel background
	public Texture speedFuelTexture;

	public Texture speedBackTexture;
	public Texture speedFuelBackTexture;

	// Gear text
	public UILabel gearLbl;

	// Speed text
	public UILabel speedLbl;

	// Lap count text
	public UILabel lapLbl;

	// Final lap text
	public UILabel lapTotalTxt;

	// Nitro bar
	public UISlider nitroSlider;
	
	// Custom skins
	public GUISkin message;
	public GUISkin buttons;
	public GUISkin credits;
	public GUISkin results;

	// UI panels
	public GameObject pauseBl;
	public GameObject menuPanel;
	public GameObject speedNeedle;
	public GameObject pauseGrp;

	// Game controls
	public UILabel wrongWayTxt;
	public UILabel doubleTouchTxt;
	public UILabel posTxt;

	// Results background
	public Texture resultsTexture;

	// Reference to gameController
	public gameController gameRef;

	private string cMessage;

	private int lapCount;
	private int lapCountPrev;
	private int respawnTimeCount;
	private int lapTotal;

	// Race finished
	private bool raceComplete         = false;

	// Notification for wrong way
	private bool showWrongWay         = false;

	private bool wrongWayOn           = false;

	private int menuState;

	private int posPlayer1;

	private int posPlayer2;
	
	private int totalPlayers;
	
	private int speedCount            = 0;
	
	private int gearNum;
	
	private bool nitroOn              = true;
	
	// Nitro amount
	private float nitroAmount;

	// Character select image
	public Texture characterSelectTexture;
	public Texture characterSelectTexture_on;

	// Enable ui
	public bool resultsReady = false;
	public bool showResults  = false;

	// Current time string
	private string timeString = "";
	private int playerCount = 0;
	/// <summary>
	/// Finishing names by place, filled by addPlayerToResults; sized to 11 in Start.
	/// </summary>
	private string[] resultsList;
	private bool readyForResults = false;
	private bool offTrack = false;

	// Nitro emitter
	public ParticleEmitter nitroEmitter;

	// Results panel
	public GameObject lostPanel;

	// Sound effects
	public AudioClip raceComplete_Sound;
	public AudioClip showResults_Sound;
	
	// Local reference to music player
	private MusicPlayer musicRef;

	// Best race control
	private int bestLapTime;
	private levelManager bestLap_Script;
	private string lastMessage;
	private float rescaleMessageNum;

	public GameObject winPanel;
	public GameObject inGamePanel;

	private bool menuClosed;
	private bool buttonsLocked;
	private bool mobile;

	private Vector3 dashRot;
	private float revs;
	private float revCount;

	private string formattedTime;
	private string hoursString;
	private string minutesString;
	private string secondsString;
	private string millSecondsString;

	private int hours;
	private int minutes;
	private int secs;
	private int millSecs;
	private int intDigits;
	private int intSeconds;
	private float seconds;

	/// <summary>
	/// Once nitroOn is false, updateNitro returns early, so the bar stays at zero for the rest of
	/// the race.
	/// </summary>
	public void hideNitro()
	{
		// Clear nitro counter
		nitroAmount = 0;
		nitroOn = false;
		nitroSlider.enabled = false;
	}

	// Use this for initialization
	void Start()
	{
		inGamePanel.SetActiveRecursively( true );

		// Start sets menuState to 1, but Update forces it back to 0 until results are ready, so
		// the HUD shows first.
		lapCountPrev         = 999;
		lapCount             = 1;
		showWrongWay         = false;

		wrongWayTxt.text     = string.Empty;

		this.lapTotalTxt.text    = jg.Fp();
		this.offTrack            = false;
		posPlayer1               = 1;
		posPlayer2               = 1;
		resultsList              = new string[11];
		nitroSlider.sliderValue = 0;
		updateNitro( 0 );

		bestLap_Script = (levelManager)GameObject.FindObjectOfType( typeof( levelManager ) );
		if( bestLap_Script != null )
		{
			// Get current best lap time
			bestLapTime = bestLap_Script.GetBestLapTime();
		}

		// Get reference to music player
		musicRef = (MusicPlayer)GameObject.FindObjectOfType( typeof( MusicPlayer ) );

		// Disbale emitter
		nitroEmitter.emit = false;

		// Hide win panel
		if( winPanel != null )
		{
			winPanel.SetActiveRecursively( false );
		}

		// Hide results panel
		if( lostPanel != null )
		{
			lostPanel.SetActiveRecursively( false );
		}

		menuState = 1;
	}

	void OnGUI()
	{
		// Skips all drawing, including the end screens, while time is stopped, e.g. when paused.
		if( Time.timeScale == 0 )
		{
			return;
		}

		// Text resizing
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1f));

		#region Message

		// Message string has changed
		if( cMessage != string.Empty && lastMessage != cMessage )
		{
			messageLbl.text = cMessage;
			lastMessage = cMessage;
		}

		// Check message text scale
		if( rescaleMessageNum > 1 )
		{
			messageLbl.transform.localScale = new Vector3( rescaleMessageNum, rescaleMessageNum, rescaleMessageNum );
		}

		#endregion

		if( message )
		{
			GUI.skin = message;
		}

		switch( menuState )
		{
			case 0: updateText(); break;
			case 1: drawFinishedScreen(); break;
			case 2: drawResultsScreen(); break;
		}
	}
	
	void Update()
	{
		#region MOBILE FIX
		// Keeps the HUD state until results are allowed, then moves from the HUD to the finished
		// screen exactly once; states 1 and 2 are left alone.
		if (readyForResults == false)
		{
			menuState = 0;
		}
		else if (menuState == 0)
		{
			menuState = 1;
		}
		#endregion
	}

	public void updateNitro( float anAmount )
	{
		if( !nitroOn )
		{
			return;
		}

		// The emitter runs only while the amount is at least 1, e.g. 0.99 turns it off.
		if( anAmount >= 1 )
		{
			nitroEmitter.emit = true;
		}
		else
		{
			nitroEmitter.emit = false;
		}

		nitroAmount = anAmount;
	}

	// Update respawn time
	public void updateRespawnTime( int respawnTime )
	{
		respawnTimeCount = respawnTime;
	}

	public void setMenuState(int aVal)
	{
		menuState = aVal;
	}
	
	public void setWrongWay(bool setWrong)
	{
		showWrongWay = setWrong;
	}

	public void setOffTrack( bool setTrack )
	{
		offTrack = setTrack;
	}
	
	void startGame()
	{
		playerCount = 0;

		menuState = 1;

		// Turn on slider
		nitroSlider.sliderValue = 1;

		// Reset variables
		gameRef.initRace();
	}

	// Update the timer
	public void updateTimer(string aString)
	{
		timeString = aString;
	}

	void updateText()
	{
		// Next gear number
		gearLbl.text          = gearNum.ToString();

		// Update speed metre
		speedLbl.text         = speedCount.ToString();

		// Lap line is the current lap, the string from jg.BM(), then the total laps.
		lapLbl.text = lapCount.ToString() + jg.BM() + lapTotal.ToString();

		// Show time remaining
		if( bestLap_Script != null )
		{
			timerLbl.text        = jg.FQ() + timeString + jg.Fq() + GetFormattedTime( bestLapTime );
		}
		else
		{
			timerLbl.text        = jg.FQ() + timeString + jg.FR();
		}
		
		nitroSlider.sliderValue = nitroAmount;

		// Only places 1 to 8 have a text; any other value leaves the previous text showing.
		switch( posPlayer1 )
		{
			case 1: posTxt.text = jg.Fr(); break;

			case 2: posTxt.text = jg.FS(); break;

			case 3: posTxt.text = jg.Fs(); break;

			case 4: posTxt.text = jg.FT(); break;

			case 5: posTxt.text = jg.Ft(); break;

			case 6: posTxt.text = jg.FU(); break;

			case 7: posTxt.text = jg.Fu(); break;

			case 8: posTxt.text = jg.FV(); break;
		}
		
		// Update wrong way lbl
		if( showWrongWay != wrongWayOn )
		{
			if( showWrongWay )
			{
				wrongWayTxt.text = jg.Fv();
			}
			else
			{
				wrongWayTxt.text = string.Empty;
			}

			// Set
			wrongWayOn = showWrongWay;
		}

		if( offTrack )
		{
			doubleTouchTxt.text = string.Empty;
		}
		else
		{
			doubleTouchTxt.text = string.Empty;
		}

		if( lapCount == lapTotal )
		{
			this.lapTotalTxt.text = jg.FW();
		}
		else
		{
			this.lapTotalTxt.text = jg.Fp();
		}

		lapCountPrev = lapTotal;
	}

	void releaseButtonLock()
	{
		buttonsLocked = false;
	}

	/// <summary>
	/// Returns the 1-based finishing place and stores the name in that slot. Example: with
	/// gameRef.numberOfPlayers 3, totalPlayers is 4; the fourth call stores at index 3 and returns
	/// 4, and a fifth call stores nothing and returns 4.
	/// </summary>
	public int addPlayerToResults(string aPlayerName)
	{
		// Set player count
		totalPlayers = gameRef.numberOfPlayers + 1;

		// Set player count
		playerCount++;
		
		if( playerCount > totalPlayers )
		{
			return totalPlayers;
		}

		// Player name
		resultsList[playerCount-1] = aPlayerName;
		
		return playerCount;
	}

	public void showMessage(string message)
	{
		cMessage = message;

		// Tilts the label to a random z angle between 344 and 379.3 degrees, i.e. roughly 16
		// degrees either side of upright.
		Vector3 rot = messageLbl.transform.eulerAngles;
		rot.z = UnityEngine.Random.Range(344f, 379.3f);
		messageLbl.transform.eulerAngles = rot;

		// Clear any pending timers on the same object
		CancelInvoke(jg.FZ());
		Invoke(jg.FZ(), 2f);
	}

	public void setSpeed(int aNum, int aGear, int aSpeed)
	{
		// Fit in range ( due to shifting count )
		speedCount = aNum;
		if (speedCount < 0)
		{
			speedCount = 0;
		}

		// Store dash rot
		dashRot   = speedNeedle.transform.eulerAngles;

		// Rotate dash
		revs      = speedCount * 3.4f + 55;
		if( revCount != revs )
		{
			// Each call moves only a deltaTime fraction of the way to the target, so the needle
			// eases toward it across frames instead of jumping.
			revCount = Mathf.Lerp( revCount, revs, Time.deltaTime );
		}

		// Reset dash
		dashRot.z = revCount;

		// Reset rotation
		speedNeedle.transform.eulerAngles = -dashRot;
		
		// Store gear count ( speed indactor )
		gearNum   = aGear;
		
		// Real speed
		speedCount = aSpeed;
		
		// Increase to reasonable number
		speedCount = (int)(speedCount * 1.7f);
	}

	public void setPlayer1Pos(int aNum)
	{
		// Update player position
		posPlayer1 = aNum;
	}

	public void setPlayer2Pos(int aNum)
	{
		// Update player position
		posPlayer2 = aNum;
	}

	public void setTotalPlayers(int aNum)
	{
		// Update player count
		totalPlayers = aNum;
	}
	
	public void setLap(int aNum)
	{
		// How many laps
		lapCount = aNum;

		if( bestLap_Script != null )
		{
			// Get current best lap time
			bestLapTime = bestLap_Script.GetBestLapTime();
		}

		// Update Lap UI
		updateText();
	}

	public void setTotalLaps(int aNum)
	{
		// Total laps
		lapTotal = aNum;
	}

	public void clearMessage()
	{
		// Clear the message
		cMessage = string.Empty;
		messageLbl.text = string.Empty;
	}

	public void setRaceComplete( bool aVal )
	{
		// Only the first call with true has any effect; later calls return here.
		if( raceComplete )
		{
			return;
		}

		if( aVal )
		{
			raceComplete = aVal;
			CancelInvoke( jg.Fz() );
			// Runs the method named by jg.Fz() after 0.1 seconds, then hides any open pause block
			// so it does not cover the end screens.
			Invoke( jg.Fz(), 0.1f );

			if( pauseBl.gameObject.active )
			{
				if( pauseGrp != null )
				{
					pauseGrp.SetActiveRecursively( false );
				}

				pauseBl.SetActiveRecursively( false );
			}
		}
	}

	public void nowReadyToShowResults()
	{
		#region FIXES
		// Show debug
		Debug.Log(jg.fA());

		// Allow user to skip through screen
		readyForResults = true;
		#endregion
	}

	// Gets a string of the time formatted
	public string GetFormattedTime( float aTime )
	{
		// Work out time
		seconds        = aTime / 1000;
		hours          = (int)seconds / 3600;
		hours         %= 24;
		minutes        = (int)seconds / 60;
		minutes       %= 60;
		secs           = (int)seconds % 60;
		millSecs       = (int)( seconds * 100 ) % 100;

		// Convert seconds to string
		intDigits   = secs;
		secondsString   = intDigits.ToString();
		if( secondsString.Length < 2 )
		{
			secondsString = jg.fa() + secondsString;
		}

		intDigits = minutes;
		minutesString = intDigits.ToString();
		if( minutesString.Length < 2 )
		{
			minutesString = jg.fa() + minutesString;
		}

		intDigits = hours;
		hoursString = intDigits.ToString();
		if( hoursString.Length < 2 )
		{
			hoursString = jg.fa() + hoursString;
		}

		intDigits = millSecs;
		millSecondsString = intDigits.ToString();
		if( millSecondsString.Length < 2 )
		{
			millSecondsString = jg.fa() + millSecondsString;
		}

		formattedTime  = minutesString + jg.fB() + secondsString + jg.fB() + millSecondsString;

		// When all three parts equal jg.fb(), the whole result is replaced by jg.fC().
		if( minutesString == jg.fb() && secondsString == jg.fb() && millSecondsString == jg.fb() )
		{
			formattedTime = jg.fC();
		}
		
		return formattedTime;
	}

	void drawFinishedScreen()
	{
		if (results)
		{
			GUI.skin = results;
		}

		// Runs once per visit: schedules the method named by jg.Fm() after 3 seconds and locks
		// input; in the shown code only releaseButtonLock clears the lock.
		if( !menuClosed )
		{
			Invoke( jg.Fm(), 3 );
			menuClosed   = true;
			buttonsLocked = true;
		}

		// Checking that inGamePanel is active makes this swap, the music stop and the sound happen
		// once, because it deactivates that panel.
		if( winPanel != null && inGamePanel.active )
		{
			inGamePanel.SetActiveRecursively( false );

			if( !mobile )
			{
				winPanel.SetActiveRecursively( true );
			}
			if( musicRef != null )
			{
				musicRef.Stop();
			}

			audio.PlayOneShot( raceComplete_Sound );
		}

		if (!buttonsLocked)
		{
			if( Input.anyKeyDown )
			{
				// Resetting menuClosed lets the results screen schedule its own delay and lock on
				// its first frame.
				menuState  = 2;
				menuClosed = false;
			}
		}
		
		if( !mobile )
		{
			// Tap to continue
			GUI.Label(new Rect(380, 640, 1024, 90), jg.Fw(), jg.FX());
		}
	}

	void drawResultsScreen()
	{
		// Same one-time input lock as the finished screen, with a 2 second delay.
		if( !menuClosed )
		{
			Invoke( jg.Fm(), 2 );
			menuClosed   = true;
			buttonsLocked = true;
		}

		if( !buttonsLocked )
		{
			if (Input.anyKeyDown)
			{
				gameRef.gotoResults();
			}
		}

		// Hiding winPanel here makes the results sound play only on the first frame of this
		// screen.
		if( winPanel != null && winPanel.active )
		{
			audio.PlayOneShot( showResults_Sound );

			winPanel.SetActiveRecursively( false );
		}

		if( lostPanel != null && !lostPanel.active )
		{
			lostPanel.SetActiveRecursively( true );
		}

		if( pauseBl.gameObject.active )
		{
			pauseGrp.SetActiveRecursively( false );
			pauseBl.SetActiveRecursively( false );
		}

		// Set skin
		if( results )
		{
			GUI.skin = results;
		}

		GUI.DrawTexture( new Rect( 0, 0, 1024, 768 ), resultsTexture );

		float lbl_H = -15;
		float lbl_W = 0;

		// Rows are 50 units apart starting at y 205; indices below playerCount show the stored
		// name, later ones show jg.FY() instead.
		for (int i = 0; i < totalPlayers-1; i++)
		{
			if (i < playerCount)
			{
				GUI.Label(new Rect(290 + lbl_W, 220 + lbl_H + (i * 50), 1024, 90), (i + 1) + jg.Fx() + resultsList[i]);
			}
			else
			{
				GUI.Label(new Rect(290 + lbl_W, 220 + lbl_H + (i * 50), 1024, 90), (i + 1) + jg.FY());
			}
		}

		GUI.Label(new Rect(390, 50, 1024, 90), jg.Fy());

		// Tap to continue
		GUI.Label(new Rect(380, 640, 1024, 90), jg.Fw(), jg.FX());

		if (credits)
		{
			GUI.skin = credits;
		}
	}
}
