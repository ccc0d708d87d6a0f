/*
 * Accumulates real elapsed time, scaled by accFaktor, as a stopwatch or as a countdown, and
 * formats it or the wall clock as text. Update samples Time.realtimeSinceStartup every frame and
 * adds the scaled gap only while running, so StartTimer, StopTimer and ResetTimer steer acc. A
 * positive countdown length turns every getter into time remaining, clamped at zero.
 * GetFormattedTime is also where the alarm fires: it sends alarmDone to the callback target once,
 * when the countdown first reads below zero. The alarm therefore depends on GetFormattedTime being
 * polled.
 */
using UnityEngine;
using System;

public class timer : MonoBehaviour {
	
	private float realDelta;
	private float acc;
	private float lastRealTime;
	private float timerCountDownSeconds;
	
	/// <summary>
	/// With 1.1, two real seconds add 2.2 to acc, so the count runs 10% faster than real time.
	/// </summary>
	private float accFaktor = 1.1f;
	private bool isRunning = false;
	private bool timerDone = false;
	private string timeText;
	private string hText;
	private string mText;
	private string sText;
	private string msText;
	private int h;
	private int m;
	private int s;
	private int ms;
	private int hms;
	private int clockValue;
	private float timer_countDown;
	
	private MonoBehaviour callbackTarget;
	
	// Update is called once per frame
	public void Update () {
	
		// Real time is used rather than Time.deltaTime, so the count ignores Time.timeScale.
		realDelta = Mathf.Abs(Time.realtimeSinceStartup - lastRealTime);
		if(isRunning){
			acc += realDelta * accFaktor;
 
		}
		// lastRealTime moves on every frame, even when stopped, so resuming does not add the paused gap.
		lastRealTime = Time.realtimeSinceStartup;
	}
	
	public void StartTimer(){
		isRunning = true;
		timerDone = false;
		// Setting lastRealTime here keeps the first running frame from counting time from before the start.
		lastRealTime = Time.realtimeSinceStartup;
	}
	
	public void StopTimer(){
		isRunning = false;
	}
	public void ResetTimer(){
		timerDone = false;
		realDelta = 0;
		lastRealTime = 0;
		acc = 0;
		lastRealTime = Time.realtimeSinceStartup;
	}
	
	public void SetCountdownTime(float aTime){
		timerCountDownSeconds = aTime;
	}
	
	public void SetCallback(MonoBehaviour aRef){
		callbackTarget = aRef;
		timerDone = false;
	}
	public int GetTime(){
		
		// acc is in seconds; 1.5 gives 1500, truncated toward zero.
		return (int)(acc * 1000 );
		
	}
	public string GetFormattedTime(int returnType){
		
		if(timerCountDownSeconds > 0){
			timer_countDown = timerCountDownSeconds - acc;
			if(timer_countDown < 0){
				// callbackTarget must be set by SetCallback before a countdown expires here.
				// StartTimer, ResetTimer and SetCallback all clear timerDone so the alarm can fire
				// again.
				if(!timerDone){
					callbackTarget.SendMessage("alarmDone");
					timerDone = true;
				}
				timer_countDown = 0;
			}
		}else{
			timer_countDown = acc;
		}
		
        // Example: 3725.5 seconds gives h 1, m 62 % 60 = 2, s 5 and ms 50; h wraps after 24 hours.
        h = (int)(timer_countDown / 3600);
		h = h % 24;
        m = (int)(timer_countDown / 60);
		m = m % 60;
        s = (int)(timer_countDown % 60);
		
		// ms holds hundredths of a second, 0 to 99.
		ms = (int)(timer_countDown*100)%100;

        hms = s;
        sText = hms.ToString();
        if (sText.Length < 2) sText = jg.fa() + sText;

        hms = m;
        mText = hms.ToString();
        if (mText.Length < 2) mText = jg.fa() + mText;

        hms = h;
        hText = hms.ToString();
        if (hText.Length < 2) hText = jg.fa() + hText;

        hms = ms;
        msText = hms.ToString();
        if (msText.Length < 2) msText = jg.fa() + msText;
		
		
		// returnType 1 gives minutes, seconds and hundredths; 2 gives minutes and seconds; any
		// other value gives all four fields, starting with hours.
		switch (returnType){
		case 1:
			timeText = mText + jg.fB() + sText + jg.fB() + msText;
		break;
		case 2:
			timeText = mText + jg.fB() + sText;
		break;
		default:
			timeText = hText + jg.fB() + mText + jg.fB() + sText + jg.fB() + msText;
		break;
		}
		
        return timeText;
		
		
		
	}
	
	public int GetHours(){
		if(timerCountDownSeconds > 0){
			timer_countDown = timerCountDownSeconds - acc;
			if(timer_countDown < 0){
				timer_countDown = 0;
			}
		}else{
			timer_countDown = acc;
		}
		
        // Unlike the formatted string, hours here do not wrap at 24.
        h = (int)(timer_countDown / 3600);
		
		return h;
	}
	public int GetMinutes(){
		if(timerCountDownSeconds > 0){
			timer_countDown = timerCountDownSeconds - acc;
			if(timer_countDown < 0){
				timer_countDown = 0;
			}
		}else{
			timer_countDown = acc;
		}
        m = (int)(timer_countDown / 60);
		m = m % 60;
		return m;
	}
	public int GetSeconds(){
		if(timerCountDownSeconds > 0){
			timer_countDown = timerCountDownSeconds - acc;
			if(timer_countDown < 0){
				timer_countDown = 0;
			}
		}else{
			timer_countDown = acc;
		}
        s = (int)(timer_countDown % 60);
		return s;
	}

    public int getClockTimeHour()
    {
        // clockValue is shared scratch for all three clock getters.
        clockValue = DateTime.Now.Hour;
        return clockValue;
    }
    public int getClockTimeMinute()
    {
        clockValue = DateTime.Now.Minute;
        return clockValue;
    }
    public int getClockTimeSeconds()
    {
        clockValue = DateTime.Now.Second;
        return clockValue;
    }
	
	/// <summary>
	/// Uses the same field layout as GetFormattedTime, but reads the local wall clock and has no
	/// countdown or alarm.
	/// </summary>
	public string GetClockFormattedTime(int returnType){

        h = DateTime.Now.Hour;
        m = DateTime.Now.Minute;
        s = DateTime.Now.Second;

        ms = DateTime.Now.Millisecond;
		
        hms = s;
        sText = hms.ToString();
        if (sText.Length < 2) sText = jg.fa() + sText;

        hms = m;
        mText = hms.ToString();
        if (mText.Length < 2) mText = jg.fa() + mText;

        hms = h;
        hText = hms.ToString();
        if (hText.Length < 2) hText = jg.fa() + hText;

        // Millisecond runs 0-999 and is shown in hundredths, e.g. 457 becomes 45 and 57 becomes 05.
        hms = ms / 10;
        msText = hms.ToString();
        if (msText.Length < 2) msText = jg.fa() + msText;
        if (msText.Length > 2) msText = msText.Substring(0, 2);
		
		switch (returnType){
		case 1:
			timeText = mText + jg.fB() + sText + jg.fB() + msText;
		break;
		case 2:
			timeText = mText + jg.fB() + sText;
		break;
		default:
			timeText = hText + jg.fB() + mText + jg.fB() + sText + jg.fB() + msText;
		break;
		}
		return timeText;
    }
}
