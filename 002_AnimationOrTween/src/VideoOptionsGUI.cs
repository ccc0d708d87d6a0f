/*
 * Draws an in-game window for choosing screen resolution, full screen and quality level. Start
 * turns Screen.resolutions into "WxH" strings for ListControls.ResListbox. OnGUI lays the window
 * out on a 1600x900 grid scaled to the screen and treats the Vector2 that ResListbox returns as
 * the chosen width and height. The quality slider feeds Update, which picks the QualityLevel and
 * its label; the set button applies both choices, and the close button disables the component.
 */
using UnityEngine;

public class VideoOptionsGUI : MonoBehaviour {

	public GUISkin bgSkin;
	public GUISkin newSkin;
	
	public GUISkin myNewSkin;
	public GUISkin[] listSkin;
	public bool gfxCheckBox;
	private Resolution[] listRes;
	private string[] listString;
	private bool fullCheck;
	/// <summary>
	/// Used below as the chosen resolution, x as width and y as height; zero means nothing chosen.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero;
	public bool buyStateIsClosed;
	// Set by the menus that open and close this window (MainMenuManager, MainMenuGUI); the window
	// itself draws only while the buy state is closed.
	public bool menuActive;
	public bool showScreenResMenu;
	
	/// <summary>
	/// The slider runs 1 to 3 and is truncated, so 2.9 gives 2 (Beautiful) and only the far right
	/// end gives 3.
	/// </summary>
	private float sliderVal = 3.0f;
	private int sliderValF = 3;
	/// <summary>
	/// Because sliderValF starts at 3, the first Update sets Fantastic and replaces the label Start
	/// read from the current quality level.
	/// </summary>
	private QualityLevel curQual;
	private string veryCurQual = string.Empty;
	void Start () {
		veryCurQual = QualitySettings.currentLevel.ToString();
		listRes = Screen.resolutions;
		listString = new string[listRes.Length];
		for (int i = 0; i<listRes.Length; i++){
			listString[i] = listRes[i].width+"x"+listRes[i].height;
		}
		fullCheck = Screen.fullScreen;
	}
	

	void Update () {
		
			switch(sliderValF){
				case 1:
					curQual = QualityLevel.Good;
					veryCurQual = curQual.ToString();
					break;
				case 2:
					curQual = QualityLevel.Beautiful;
					veryCurQual = curQual.ToString();
					break;
				case 3:
					curQual = QualityLevel.Fantastic;
					veryCurQual = curQual.ToString();
					break;
			}
		
	}
	
	void OnGUI (){
		
		// Scales the 1600x900 layout to the screen, e.g. 800x450 uses 0.5 on both axes.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (((float)Screen.width / 1600), ((float)Screen.height / 900), 1));
		GUI.skin = bgSkin;
		GUI.depth = 0;
		
		if(buyStateIsClosed){
			
			GUILayout.BeginArea(new Rect(440, 200,800,525), " ", GUI.skin.window);
			GUI.Label(new Rect(20,50,800,30), GameTextWords.VIDEO_OPTIONS);
			scrollPosition = ListControls.ResListbox(new Rect(45, 100, 395, 380), listString, listSkin, scrollPosition, listRes);
			
			GUI.Label(new Rect(460,100,300,25),GameTextWords.CURRENT_RESOLUTION);
			GUI.Label(new Rect(460, 130,300,25), Screen.width+"x"+Screen.height);
			
			GUI.Label(new Rect(460,165,300,25),GameTextWords.NEW_RESOLUTION);
			// Shows an empty label until both coordinates of a choice are non-zero.
			if(scrollPosition.x == 0 || scrollPosition.y == 0){
				GUI.Label(new Rect(460,195,300,35),string.Empty);
			} else if(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer ){
				if(!fullCheck)
				{GUI.Label (new Rect(460,195,240,25),GameTextWords.CANNOT_DO_FULLSCREEN);} 
				else
				{GUI.Label(new Rect(460, 195,300,25), scrollPosition.x+"x"+scrollPosition.y);}
			} else {
				GUI.Label(new Rect(460, 195,300,25), scrollPosition.x+"x"+scrollPosition.y);
			}
			fullCheck = GUI.Toggle(new Rect(460,240,180,20), fullCheck, GameTextWords.FULL_SCREEN);
			
			GUI.Label(new Rect(460,280,300,35),GameTextWords.QUALITY_SETTING);
			//set quality level label and slider here showing quality level
			sliderVal = GUI.HorizontalSlider(new Rect(460,310,300,35),sliderVal,1,3);
			sliderValF = (int)sliderVal;
			GUI.Label(new Rect(460,320,300,35), veryCurQual);
			
			// On desktop with full screen on, the resolution is applied only above 639x479; with
			// it off the window just leaves full screen. Web players apply the size with the
			// toggle's value. Quality is applied on every click.
			if (GUI.Button(new Rect(460, 405, 300, 35), GameTextWords.SET_RESOLUTION)){
				if(Application.platform != RuntimePlatform.OSXWebPlayer && Application.platform != RuntimePlatform.WindowsWebPlayer){
					if(fullCheck){
						if(scrollPosition != Vector2.zero && scrollPosition.x > 639 && scrollPosition.y > 479){
								Screen.SetResolution((int)scrollPosition.x, (int)scrollPosition.y, fullCheck);
							
						}
						
					} else {
						Screen.fullScreen = false;
					}
				} else if( scrollPosition != Vector2.zero && scrollPosition.x > 639 && scrollPosition.y > 479){
					Screen.SetResolution((int)scrollPosition.x, (int)scrollPosition.y, fullCheck);
				}
				QualitySettings.currentLevel = curQual;
			}
			if(GUI.Button(new Rect(460, 445, 300, 35), GameTextWords.CLOSE)){
				// Disabling the component stops OnGUI, which closes the window.
				GetComponent<VideoOptionsGUI>().enabled = false;
			}
			GUILayout.EndArea();
		} 
	}
}
