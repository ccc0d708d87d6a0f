using UnityEngine;
using System.Collections;


///	This script handles the mudMenu class and allows objects to be added to theuGUI


[ExecuteInEditMode()] 
public class mudMenu : MonoBehaviour {

	public float mHeight = 500; // Y position of the menu label
	public float mWidth = 340;	// X position the selected menu item is placed at

	public GUISkin 		mySkin;				// The uGUI skin
	public GameObject   mySelectAudio;  	// Sound for when an option is selected
	public GameObject   myMoveAudio;  		// Sound for when an option is moved
	public bool 		resetIndexOnBounds = true;	// Boolean dictating if the index gets re-centered or simply goes up or down
	public float 	    mTransitionTime = 0.3f;		// How long it takes for the transition between menu items to take	
	
	private int    myMaxItems;	 	// The ammounts of items within the menu array
	
	private ArrayList  myMenuItems;		// The string based ArrayList
	private ArrayList  myXPos;			// X position of each menu item
	private ArrayList  mToHide;			//ArrayList containing all the objects referenced in the addItem(n, x, GOG)
	private string     myMenu;			// The text of all menu items
	
	private float myOldXPos; // X position the menu is laid out from
	private float myDesiredXValue;  // Current X position of the label
	private	float myTo = 340; // Target X position of the label
	
	private int 	myCurrentIndex;
	private int	myLastIndex;
	private bool	myButtonReleased;		// Boolean dictating if the button has been released

	
	private int myMenuOffset;			//  The the jump point where the menu starts in the sequence
	
	private float myVel;
	private	GameObject myCallback;		//  Gameobject that will receive a message if the index is changed
	private	bool shown;					// is the menu shown?

	private bool showPopper;
	
	private GameObject myPopper;

	
	
	/// <summary>
	/// 	Class initiator
	/// </summary>
	public void Init()
	{

		
		// Set up the arraylists and temporary variables
		myMenuItems = new ArrayList();
		myXPos 		= new ArrayList();
		mToHide		= new ArrayList();
		
		myMenu = string.Empty;	// Empty string
		
		myButtonReleased = true;	// Set to true to avoid mad scrolling from the start
	
		myTo = mWidth; 		// Set the 'to' value to that of the width
		
		myOldXPos = myTo;	// Base value the item offsets are subtracted from
		
		// Starts the label at x 1500 so it slides in to the first item.
		myDesiredXValue = 1500;		// Starting X position of the label

		myMaxItems = 0;		// Amound of items in the menu array

		myLastIndex = 0;	// Last value in the menu array
		myCurrentIndex = 0;	// Current value in the menu array
		myMenuOffset = 0;	// Menu offset

		showPopper = false;
		shown = true;
			
		if(myCallback){
			myCallback.SendMessage("ResetCurrentItem", 0, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// 	Returns the index of the currently selected item
	/// </summary>
	public int getCurrentItem(){
				// which item is currently selected
		return myCurrentIndex;
	}
	
	public void hideMenu () {
		shown = false;
	}
	
	public void showMenu () {
		shown = true;	
	}
		
	/// <summary>
	/// 	Will send a message to the object that has been set with setCallback method when an item has been selected
	/// </summary>
	public void setCallback(GameObject aGO)
	{
		myCallback = aGO;	
	}
	
	/// <summary>
	/// 	Will simply add an item to the menu with a specified X position
	/// </summary>
	public void addItem(string anItem, float aPos)
	{
		myMenuItems.Add(anItem);
		myXPos.Add(aPos);
		mToHide.Add(null);
		
		// myMaxItems must match the list lengths, since updateMenuString and the index bounds rely
		// on it.
		myMaxItems += 1;
		
		updateMenuString();
	}
	
	/// <summary>
	/// Add an item to the menu with a specified X position and have a GameObject appear when it's selected
	/// </summary>
	public void addItem(string anItem, float aPos, GameObject popper)
	{
		myMenuItems.Add(anItem);
		myXPos.Add(aPos);
		mToHide.Add(popper);
		// Hidden on add until the menu shows it.
		popper.active = false;
	
		myMaxItems += 1;
		
		updateMenuString();

	}
	
	/// <summary>
	/// Sets the menu offset
	/// </summary>
	public void setMenuOffset(int anOff)
	{
		myMenuOffset = anOff;	
	}
	
	/// <summary>
	/// Will simply update the string which will contain the text
	/// </summary>
	private void updateMenuString()
	{
		myMenu = string.Empty;
		for(int i = 0; i < myMaxItems; i++)
		{
			// All items are drawn as one label joined by single spaces. Each aPos must match where
			// its word falls in that string for it to land at mWidth.
			myMenu += (string)myMenuItems[i];
			if(i < myMaxItems-1)
			{
				myMenu += " "; //Add a space after each item (besides the last one)
			}
		}
	}

	void OnGUI () { //render the whole menu, only renders one label. scrolling still left logic to send to callback method
		if(shown == false){
			return;
		}
		float tempXPos = (float)myXPos[myCurrentIndex];
			
		// The label is drawn at mWidth minus the item's aPos. E.g. mWidth 340 and aPos 200 place
		// the label at 140.
		myTo = myOldXPos - tempXPos;
		 
	
		
		if(showPopper == false && myMaxItems > 0){
			if(mToHide[myCurrentIndex] != null){
				myPopper = (GameObject)mToHide[myCurrentIndex];
				myPopper.active = true;
			}
			showPopper = true;
		}
		
		// All positions below are in a virtual 800 by 600 area. At 1600 by 1200 they are doubled.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
				new Vector3 ((Screen.width / 800f), Screen.height / 600f, 1f));	// this resizes the GUI rendering area in to a 800 x 600 area so there won't be 
		// placement problems in different resolutions

		if (mySkin) { //we have a unique style included
			GUI.skin = mySkin;
		}

		// OnGUI can run more than once per frame for different events, so the SmoothDamp advances
		// only on the repaint.
		if (Event.current.type == EventType.Repaint)
			myDesiredXValue = Mathf.SmoothDamp(myDesiredXValue, myTo, ref myVel, mTransitionTime);  
		// Change the smoothness / rate of change by altering the mTransitionTime
		
		
		if(myMaxItems > 0){
			GUI.Label(new Rect (myDesiredXValue,mHeight,2800,50), myMenu);
		}
	}

	void Update () {

		if(shown == false || myMaxItems == 0){
			return;
		}

		
		// The callback gets the index plus myMenuOffset. E.g. offset 3 and index 1 send 4.
		// myCallback must be set and must have optionTaken.
		if(Input.GetButtonUp(cInput.TPaction1) || Input.GetButtonUp(cInput.actionpad)){
			Instantiate(mySelectAudio, transform.position, Quaternion.identity);
			
			myCallback.SendMessage("optionTaken", myCurrentIndex + myMenuOffset);
		}
		

		if(Input.GetAxis("Horizontal") == 0){
			myButtonReleased = true;
		}

		// One step per push: a move clears the flag, and only an axis reading of exactly zero sets
		// it again.
		if(myButtonReleased){
			if(Input.GetAxis("Horizontal") > 0 && myButtonReleased){
				myCurrentIndex++;
				myButtonReleased = false;
			}
			
			if(Input.GetAxis("Horizontal") < 0 && myButtonReleased){
				myCurrentIndex--;
				myButtonReleased = false;
			
			}
		}
	
		
		if(myCurrentIndex < 0){ 	 //less than 0 so return to the top
			if(resetIndexOnBounds){
				// resetIndexOnBounds wraps around the ends. Otherwise the index stops at them.
				myCurrentIndex = myMaxItems - 1; //remember -1 so it's technically within the array
			}else{
				myCurrentIndex = 0;
			}
		}
		
		if(myCurrentIndex >= myMaxItems){		//greater than so return to the beginning
			if(resetIndexOnBounds){
				myCurrentIndex = 0;
			}else{
				myCurrentIndex = myMaxItems - 1;
			}
		}

		// Clamping at an end leaves the index as it was last frame, so no move, callback or sound
		// happens.
		if(myLastIndex != myCurrentIndex){		//new index
			updateMenuPosition();
		}

		myLastIndex = myCurrentIndex;
		
	}

	/// <summary>
	/// This is the main method used for the transitions between different menu items
	/// </summary>
	void updateMenuPosition()
	{
		
		// The previous popper is hidden before the new one is shown, so one shared by both items
		// stays active.
		if(mToHide[myLastIndex] != null){
			myPopper = (GameObject)mToHide[myLastIndex];
			myPopper.active = false;
		}
		
		if(mToHide[myCurrentIndex] != null){
			myPopper = (GameObject)mToHide[myCurrentIndex];
			myPopper.active = true;
		}
		
		float tempXPos = (float)myXPos[myCurrentIndex];
		myTo = myOldXPos - tempXPos;
		
		if(myCallback != null)
		{
			// DontRequireReceiver lets the callback object omit ResetCurrentItem.
			myCallback.SendMessage("ResetCurrentItem", myCurrentIndex, SendMessageOptions.DontRequireReceiver);	// The current index is now reset thus sending the one dispached from prev method
		}
		Instantiate(myMoveAudio, transform.position, Quaternion.identity);
	}

}	
