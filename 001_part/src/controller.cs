/*
 * Runs a timer demo screen. Start adds two timer components: a countdown set to 4200 that reports
 * back to this object, and a second timer left at its defaults. Each OnGUI pass refreshes the time
 * strings first, then draws three labelled clocks, with Start, Stop and Reset buttons for the two
 * timers.
 */
using System;
using UnityEngine;

[System.Serializable]
public class controller : MonoBehaviour
{
	public GUISkin skin;
	public Texture2D clockLeftTexture;
	public Texture2D clockRightTexture;
	public Texture2D clockCenterTexture;
	public Vector2 clockPosition;
	timer aTimer;
	string timeStr;
	string totTimeStr;
	string clockTimeStr;
	timer totTimer;
		
	public controller ()
	{
		clockPosition = new Vector2 (10, 10);
	}

	public void Start ()
	{
		// Both timers exist only once Start has run, and OnGUI reads them every frame.
		aTimer = this.gameObject.AddComponent(typeof(timer)) as timer;
		aTimer.SetCountdownTime(4200);
		aTimer.SetCallback (this);
		aTimer.StartTimer ();
		totTimer = this.gameObject.AddComponent(typeof(timer)) as timer;
	}

	public void updateTimeString ()
	{
		timeStr = aTimer.GetFormattedTime (3);
		totTimeStr = totTimer.GetFormattedTime (1);
		clockTimeStr = aTimer.GetClockFormattedTime (3);
	}
	
	public void OnGUI ()
	{
		updateTimeString ();
		if (skin)
			GUI.skin = skin;
		GUI.Label (new Rect (210, 10, 200, 40), "Countdown");
		// clockPosition is overwritten before each clock, so neither the constructor default nor
		// an Inspector value changes this layout.
		clockPosition = new Vector2 (210, 60);
		drawClockBG (clockPosition, timeStr);
		if (GUI.Button(new Rect(clockPosition.x, clockPosition.y + 40, 55, 25), "Start"))
			aTimer.StartTimer ();
		if (GUI.Button(new Rect(clockPosition.x+65, clockPosition.y + 40, 55, 25), "Stop"))
			aTimer.StopTimer ();
		if (GUI.Button(new Rect(clockPosition.x+130, clockPosition.y + 40, 55, 25), "Reset"))
			aTimer.ResetTimer ();
		GUI.Label (new Rect (210, 170, 200, 40), "Total Time");
		clockPosition = new Vector2 (210, 220);
		drawClockBG (clockPosition, totTimeStr);
		if (GUI.Button(new Rect(clockPosition.x, clockPosition.y + 40, 55, 25), "Start"))
			totTimer.StartTimer ();
		if (GUI.Button(new Rect(clockPosition.x+65, clockPosition.y + 40, 55, 25), "Stop"))
			totTimer.StopTimer ();
		if (GUI.Button(new Rect(clockPosition.x+130, clockPosition.y + 40, 55, 25), "Reset"))
			totTimer.ResetTimer ();
		GUI.Label (new Rect (210, 340, 200, 40), "Clock Format");
		clockPosition = new Vector2(210, 385);
		drawClockBG (clockPosition, clockTimeStr);
	}

	// Custom clock format with background
	public void drawClockBG (Vector2 clockPos, string str) {
		// Draws the left cap, the right cap at x+176 and the center strip from x+5 to x+180, all
		// 35 pixels tall, then the time in a 400 by 60 label starting 105 left of and 7 above the
		// clock.
		GUI.DrawTexture (new Rect (clockPos.x, clockPos.y, 12, 35), clockLeftTexture);
		GUI.DrawTexture (new Rect (clockPos.x + 176, clockPos.y, 12, 35), clockRightTexture);
		GUI.DrawTexture (new Rect (clockPos.x + 5, clockPos.y, 175, 35), clockCenterTexture);
		GUI.Label (new Rect (clockPos.x - 105, clockPos.y - 7, 400, 60), str);
	}
	
	public void alarmDone ()
	{
		Debug.Log ("The timer is done!");
	}

	public void Main ()
	{
	}
}
