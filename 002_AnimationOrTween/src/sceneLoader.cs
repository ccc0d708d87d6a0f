using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Loading screen: shows a random tip, hides the listed UI, fades out, then polls streaming progress
/// until the level can load.
/// </summary>
public class sceneLoader : MonoBehaviour {
	
	public GUIText LoadingTxt;
	public GameObject LastUI;
	
	float curProg;
	int setProg;
	string curLevel;
	bool loading;
	
	/// <summary>
	/// Objects in this list are deactivated as soon as a load is requested.
	/// </summary>
	public GameObject[] beforeDestroy;
	
	//Tips
	private ArrayList TipList;
	public UILabel TipLabel;
	private int rand;
	
	// Use this for initialization
	void Start () {
		setupTips();
		if(LoadingTxt != null)
		{
			LoadingTxt.text = string.Empty;
		}
		loading = false;
		// LastUI stays hidden until a load is requested.
		LastUI.SetActiveRecursively(false);
	}
	
	public void LoadLevel(string whichLevel)
	{
		// The tip and the deactivation run before the loading check, so a repeated call still
		// changes the tip and hides the UI again.
		doTip();
		for (int i= 0; i < beforeDestroy.Length; i++)
        {
			beforeDestroy[i].SetActiveRecursively(false);
        }
		
		// Only guards once startLoad has set the flag; calls within the delay each reset curLevel
		// and schedule another startLoad.
		if(loading)
		{
			return;
		}
		
		LastUI.SetActiveRecursively(true);
		Camera.main.SendMessage("fadeOut");
		curLevel = whichLevel;
		Debug.Log("LoadLevel("+whichLevel);
		// The short delay gives the camera's fade (CameraFade) a frame to start before polling begins.
		Invoke("startLoad",0.1f);
	}
	
	//Allow time delay
	public void LoadLevel(string whichLevel, int delayTime)
	{
		doTip();
		for (int i= 0; i < beforeDestroy.Length; i++)
        {
			beforeDestroy[i].SetActiveRecursively(false);
        }
		
		if(loading)
		{
			return;
		}
		
		LastUI.SetActiveRecursively(true);
		// Unlike the one-argument overload, this does not require the camera to have a receiver.
		Camera.main.SendMessage("fadeOut", SendMessageOptions.DontRequireReceiver);
		curLevel = whichLevel;
		Debug.Log("LoadLevel("+whichLevel);
		// delayTime is in seconds, like the Invoke delay.
		Invoke("startLoad",delayTime);
	}
	
	/// <summary>
	/// The loading screen alone, for a load that the caller makes itself (the menu manager loads
	/// its scene after its own delay): a tip, the listed UI hidden and the loading UI shown.
	/// </summary>
	public void showLoadingScreen()
	{
		doTip();
		for (int i= 0; i < beforeDestroy.Length; i++)
        {
			beforeDestroy[i].SetActiveRecursively(false);
        }
		LastUI.SetActiveRecursively(true);
	}
	
	void startLoad()
	{
		Debug.Log("Starting startLoad");
		loading = true;
	}
	
	
	void Update () {
		if(loading)
		{
			// Progress 0..1 becomes a whole percent; for example 0.456 shows "45%".
			curProg = Application.GetStreamProgressForLevel(curLevel) * 100;
			setProg = (int)(curProg);			
			if(LoadingTxt != null)
			{
				LoadingTxt.text = setProg.ToString() + "%";
			}
			// Once the level can be loaded, the text changes to "Loaded!" and the load starts in
			// the same frame.
			if (Application.CanStreamedLevelBeLoaded(curLevel))
			{
				if(LoadingTxt != null)
				{
					LoadingTxt.text = "Loaded!";
				}
				Application.LoadLevel(curLevel);
			} 
		}
	}
	
	//Add Tips
	void setupTips()
	{
	  TipList = new ArrayList();
      TipList.Add("Buy the best weapon and upgrade as many as possible to stay strong!");
      TipList.Add("More bonuses with bigger combo, keep killing without stopping!");
      TipList.Add("Don't touch zombies, or you'll gonna be sick!");
      TipList.Add("Keep gaining points to unlock new weapons!");
      TipList.Add("Hurry up and play \"FINALBASTION\"!");        
      TipList.Add("If you can kill 10 zombies within 4 seconds, you'll get DOUBLE KILL!");
      TipList.Add("3 times is TRIPLE KILL, 4 times is QUADRA KILL!");
      TipList.Add("Kill more get PENTA KILL!");
      TipList.Add("10x killing you'll become MEGA KILL!"); 
      TipList.Add("Keep killing get LOTS OF MONEY!");
      TipList.Add("Hit headshot bonus 4% cash/Hit kickback headshot bonus 2% cash.");        
      TipList.Add("Every hunder-hit bonus 2% cash, keep playing!");
      TipList.Add("You can only pick up 1 item per wave, don't hesitate!");
      TipList.Add("Buy Information-Analiser to gain more scores!");
      TipList.Add("\"Try it as much as you wish, You just need this [FinalBastion] developed by Fenratia!\"");        
      TipList.Add("Clear each wave to earn more cash for upgrades!");
	}
	
	//Show a random tip
	void doTip()
	{
		if (TipLabel != null) {
			// Random.Range with ints excludes the upper bound, so any index from 0 to Count-1 can
			// be picked.
			rand = UnityEngine.Random.Range (0,TipList.Count);
			TipLabel.text = "Tip: " + (string)TipList[rand];
		}
	}
}
