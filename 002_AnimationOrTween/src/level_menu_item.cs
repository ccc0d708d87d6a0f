/*
 * A level's menu entry. It holds the data levelLoader copies in and draws it on its label and
 * sprites. updateText builds the label from the difficulty name, the lap count and the best time
 * formatted from milliseconds. setPlace shows a 1st, 2nd or 3rd sprite, and Update keeps that
 * sprite hidden while hideLock is set.
 */
using UnityEngine;
using System.Collections;

public class level_menu_item : MonoBehaviour
{
	public int totalLaps = 2;
	public string label = "NO_NAME";
	public string formattedName;

	public UILabel tex_Label;
		
	public string graphicName;
	public UISprite tex_Graphic;
	public string place;
	public UISprite tex_Place;
	
	public int bestTime = 40;
	
	public int difficulty = 1;
	public int mouseDifficulty = 5;
	
	public ArrayList availableCars;

	public string filename;
	public int unlockTime;

	public bool hasUnlock;

	public bool isQuickPlay;
	public int Place;
	public int playerLevel;
	public ArrayList placeArray;
	public bool hideLock;
	public float prizeMoney;

	public int matchingID = -1; // set to -1 for menus that don't have ID's

	// The car and the track that picking this level sets up to unlock (UserManager.SetUnlockCar,
	// SetUnlockTrack); set on the item prefab.
	public int carToUnlock;
	public int trackToUnlock;

	// The level's ID under the names the menus use.
	public int level
	{
		get { return matchingID; }
	}

	public int levelNum
	{
		get { return matchingID; }
	}

	string stringHolder;
	int hours;
	int minutes;
	int seconds;
	int tinyseconds;
	int convertToString;
	string hh;
	string mm;
	string ss;
	string ts;

	/// <summary>
	/// Difficulties 0 to 6 map to named strings. Any other value leaves formattedName as it was,
	/// which is null before a first match.
	/// </summary>
	public void updateText()
	{
		switch (difficulty)
		{
			case 0:
				formattedName= Helper.PARAMETER_NOVICE ;
				break;
			case 1:
				formattedName= Helper.PARAMETER_EASY ;
				break;
			case 2:
				formattedName= Helper.PARAMETER_MEDIUM ;
				break;
			case 3:
				formattedName= Helper.PARAMETER_HARD ;
				break;
			case 4:
				formattedName= Helper.PARAMETER_EXPERT ;
				break;
			case 5:
				formattedName= Helper.PARAMETER_INSANE ;
				break;
			case 6:
				formattedName= Helper.PARAMETER_ZERO ;
				break;
			default: break;
		}
	

		// Without a label assigned, only formattedName is updated.
		if (tex_Label != null)
		{
			tex_Label.text = label + Helper.PARAMETER_NEWLINE + formattedName + Helper.PARAMETER_LAPS_TEXT + totalLaps + Helper.PARAMETER_BEST_TEXT + GetFormattedTime (bestTime);
		}
	}

	/// <summary>
	/// Takes milliseconds and produces minutes, seconds and hundredths. 83500 gives 83.5 s, so
	/// minutes 1, seconds 23, hundredths 50, joined as 01, 23 and 50 with Helper.PARAMETER_COLON
	/// between them. Hours are worked out but never shown, and minutes wrap at 60, so 3,660,000 ms
	/// shows 1 minute.
	/// </summary>
	public string GetFormattedTime(float theTime)
	{
		float finalTime = theTime / 1000;
		hours = (int)finalTime / 3600;
		hours = hours % 24;
		minutes = ((int)finalTime / 60);
		minutes = minutes % 60;
		seconds = ((int)finalTime % 60);
		tinyseconds = ((int)(finalTime * 100)) % 100;
		convertToString = seconds;
		ss = convertToString.ToString();
		// A single-digit part gets Helper.PARAMETER_ZERO prepended, making it two characters.
		if(ss.Length < 2)
		{
			ss = Helper.PARAMETER_ZERO + ss;
		}
		convertToString = minutes;
		mm = convertToString.ToString();
		if(mm.Length < 2)
		{
			mm = Helper.PARAMETER_ZERO + mm;
		}
		
		convertToString = hours;
		hh = convertToString.ToString();
		if(hh.Length < 2)
		{
			hh = Helper.PARAMETER_ZERO + hh;
		}

		convertToString = tinyseconds;
		ts = convertToString.ToString();
		if(ts.Length < 2)
		{
			ts = Helper.PARAMETER_ZERO + ts;
		}

		stringHolder = mm + Helper.PARAMETER_COLON + ss + Helper.PARAMETER_COLON + ts;

		
		// When minutes, seconds and hundredths are all zero (never raced), Helper.PARAMETER_NOTIME is
		// returned in place of the time.
		if (minutes == 0 && seconds == 0 && tinyseconds == 0)
		{
			stringHolder= Helper.PARAMETER_NOTIME;
		}
		
		return stringHolder;
	}
	
	/// <summary>
	/// While hideLock is set, the place sprite is switched off again on the next frame, even after
	/// setPlace enables it.
	/// </summary>
	public void Update()
	{
		if(tex_Place == null)
		{
			return;
		}
		
        if (hideLock && tex_Place.enabled)
			tex_Place.enabled = false;
	}	

	public void updateGraphic()
	{
		if (tex_Graphic != null)
        {
            tex_Graphic.spriteName = graphicName;
        }
	}

	/// <summary>
	/// Places 1 to 3 map to list indexes 0 to 2, so 2 picks Helper.PARAMETER_2ND. Any other place
	/// hides the sprite.
	/// </summary>
	public void setPlace(int whichPlace)
	{
		placeArray = new ArrayList();
		placeArray.Add(Helper.PARAMETER_1ST);
		placeArray.Add(Helper.PARAMETER_2ND);
		placeArray.Add(Helper.PARAMETER_3RD);

		if(tex_Place == null)
		{
			Debug.Log(Helper.PARAMETER_NOPLACESPRITE);
			return;
		}
		else
		Debug.Log(Helper.PARAMETER_PLACE + whichPlace);
        
			if(whichPlace > 3 || whichPlace < 1)
			{
				tex_Place.enabled = false;
				return;
			}
			tex_Place.enabled = true;
        
        tex_Place.spriteName = (string)placeArray[whichPlace - 1];

	}

	/// <summary>
	/// Rebuilds the label so the new best time shows at once.
	/// </summary>
	public void updateBestTime(int theTime)
	{
		bestTime = theTime;
		updateText();
	}

}
