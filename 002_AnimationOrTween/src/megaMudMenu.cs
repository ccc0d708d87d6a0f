using UnityEngine;
using System.Collections;

/// This script is a helper class that, (while it doesn't do anything on its own), 
/// provides the functionality to manager a 'megamenu 
/// type of interface


public class megaMudMenu : MonoBehaviour{
	
	
	// set the number of space pixels in between each menu item
	public int mySpaceAmount = 10;
	public float mTransitionSpeed = 10f; // the speed of the transition from page to page
	public GameObject mySelectSound; // contains a reference to the sound played when an option is selected
	public GameObject myMoveSound;   // contains a reference to the sound played when a movement is made
	public GameObject myMenuTextOptionPrefab;  // contains a reference to a UILabel with a pixel font
	public GameObject myTextOptionContainer;   // contains a reference to an empty object to contain all the UILabels/prefabs
	public Transform myScrollingStuff;  	   // contains a reference to the transform that scrolls the menu items
	public bool isTouchLikeControls; 		   // when set, input is ignored while the menu manager is paused
	
	private		ArrayList	 myMenuItems;
	private		ArrayList	 myMenuCommands;
	private		ArrayList	 myMenuXValues;
	private		float		 myXStepValue;
	
	private		GameObject	 myOption;  //  Gameobject referencing the item that's added to the master container
	private 	Vector3		 myEmptyV3;  //  blank vector3
	private		UILabel		 myField;  //  NGUI text field
	private		Transform	 myCurrentItem;  //  Currently selected item
	private 	int			 myNextWhichItem; 
	private		float		 myLastMoveTime;
	// This vector holds the position the menu lerps to
	private		Vector3		 myNextValue;
	
	private 	bool		 firstMoveSent;
	
	private		bool		 isMenuLocked;
	private		float		 tp;
	private		float		 te;
	private 	float		 tt;
	private		float		 tdt;
	public		string		 backFunction;
	
	public		GameObject MenuBase;
	public		MainMenuManager myMenuManager;
	
	///
	///
	/// Updates / inits
	/// 
	///

	void Update(){
		
	    if(!gameObject.active || isMenuLocked == true){
			return;
		}
		
		// te is the real time since the previous Update reached its end, so scrolling and the
		// repeat delay keep running when Time.timeScale is zero. The early returns below skip
		// resetting tt, so te then spans several frames.
		this.tp = Time.realtimeSinceStartup;
        this.te = this.tp - this.tt;
		this.tdt += Mathf.Abs(this.te);
		
		// Lerp clamps its factor to 1. At 60 fps with speed 10 it closes about 17% of the gap per
		// frame, and a long gap in te snaps straight to the target.
		myScrollingStuff.transform.localPosition = Vector3.Lerp(myScrollingStuff.transform.localPosition, myNextValue, te * mTransitionSpeed);
		
	
		if(cInput.D == true){	
			return;
		}
		
		if(isTouchLikeControls == true && myMenuManager.kIsPaused == true){
			return;
		}
	
		
		// Select and back are read only here, so they are also ignored while a move waits out its
		// repeat delay.
		if(firstMoveSent == false){
			if(cInput.GetKeyDown(jg.Eu())){
				SelectCurrentItem();
			}
			if(cInput.GetKeyDown(jg.EV())){
				GoBack();
			}
			if(Input.GetAxis(jg.d()) > 0.9f || cInput.GetKeyUp(jg.Ei())){
				Next();
				firstMoveSent = true;
				tdt = 0;
			}
			if(Input.GetAxis(jg.d()) < -0.9f || cInput.GetKeyUp(jg.Eh())){
				Previous();
				firstMoveSent = true;
				tdt = 0;
			}
		}
		
		// Holding a direction repeats the move once tdt passes 0.45 seconds of real time.
		if(tdt > 0.45f && firstMoveSent){
			removeDelay();
			tdt = 0;
		}
		
		this.tt = Time.realtimeSinceStartup;
	}
	
	// removes the 'one move per press' delay
	
	void removeDelay(){
		firstMoveSent = false;
		tdt = 0;
	}
	
	// inits the whole menu, sets the first item as the selected item
	
	public void InitMenu(){
		// Needs at least one option added first, since JumpTo indexes the item list.
		myNextWhichItem = 0;
		JumpTo(0);
	}
	
	///
	/// Item manipulation
	///
	
	// Destroys all gameobjects in the UI table
	public void ClearAll(){
		if(myMenuItems != null && myMenuItems.Count > 0){
			for(int i = 0; i < myMenuItems.Count; i++){
				Transform myTransform = (Transform)myMenuItems[i];
				GameObject go = myTransform.gameObject;
				Destroy(go);
			}
		}
		myMenuItems 		= new ArrayList();
		myMenuXValues 		= new ArrayList();
		myMenuCommands 		= new ArrayList();
	}
	
	
	// Adds a menu item to the array
	
	public void AddMenuOption(string aText, string handler){
		
		if(myMenuItems == null){
			myMenuItems = new ArrayList();
		}
		
		if(myMenuXValues == null){
			myMenuXValues = new ArrayList();
		}

		if(myMenuCommands == null){
			myMenuCommands = new ArrayList();
		}
		
		myOption = NGUITools.AddChild(MenuBase, myMenuTextOptionPrefab);
		myField = myOption.GetComponent<UILabel>();
		myField.text = aText;
		myOption.transform.parent = myTextOptionContainer.transform;
		myEmptyV3 = myOption.transform.localPosition;
		
		myEmptyV3.x = myXStepValue;
		myEmptyV3.y = -96.2f;
		myEmptyV3.z = 0f;
		
		myOption.transform.localPosition = myEmptyV3;
		
		myField.MarkAsChanged();
		myField.MakePixelPerfect();
		
		// The fixed scale is set after MakePixelPerfect so that it is the one kept, and the width
		// below is measured with it.
		myField.transform.localScale = new Vector3(32,32,0);
		
		float myXSize = myField.relativeSize.x * myField.cachedTransform.localScale.x;
		// Items are laid out left to right. E.g. relativeSize.x of 3.5 at scale 32 is 112 wide, so
		// with spacing 10 the next item starts 122 further on.
		myXStepValue += (myXSize) + mySpaceAmount;	
		
		// The three lists are kept in step, so one index names the same option in each.
		myMenuCommands.Add(handler);
		myMenuXValues.Add(myField.cachedTransform.localPosition.x);
		
		myMenuItems.Add(myOption.transform);
	}
	
	public void AddBackOption(string handler){
		backFunction = handler;
	}
	
	// Calls the back command once the 'back' button is pressed
	
	public void GoBack(){
		
		// SendMessage requires a receiver by default, so backFunction must name a method on the
		// manager's object.
		myMenuManager.SendMessage(backFunction);
		Instantiate(mySelectSound, transform.position, Quaternion.identity);
	
	}
	
	///
	/// Item methods
	/// 
	
	// Moves the menu one item to the right and positions it so that the selected item is in the middle of the screen
		
	public void Next(){
		
		myNextWhichItem++;
		
		// Wraps from the last item back to the first.
		if(myNextWhichItem >= myMenuItems.Count){
			myNextWhichItem = 0;
		}
		
		myNextValue = myScrollingStuff.transform.localPosition;
		
		myCurrentItem = (Transform)myMenuItems[myNextWhichItem];
		myField = myCurrentItem.GetComponent<UILabel>();

		
		float myXSize = myField.relativeSize.x * myField.cachedTransform.localScale.x;
		// Centres the chosen item on the scroller's origin. E.g. an item at x 122 that is 112 wide
		// gives -178.
		myNextValue.x = -(float)myMenuXValues[myNextWhichItem] - myXSize/2;
		
		myField = myCurrentItem.GetComponent<UILabel>();
		Instantiate(myMoveSound, transform.position + new Vector3(myXSize * 0.5f, 0, 0), Quaternion.identity);
		
	}
	
	// Moves the menu one item to the left and positions it so that the selected item is in the middle of the screen
	
	public void Previous(){
		
		myNextWhichItem--;
		
		// Wraps from the first item to the last.
		if(myNextWhichItem < 0){
			myNextWhichItem = myMenuItems.Count-1;
		}
		
		myNextValue = myScrollingStuff.transform.localPosition;
		
		myCurrentItem = (Transform)myMenuItems[myNextWhichItem];
		myField = myCurrentItem.GetComponent<UILabel>();
		
		float myXSize = myField.relativeSize.x * myField.cachedTransform.localScale.x;
		myNextValue.x = -(float)myMenuXValues[myNextWhichItem] - myXSize/2;
		
		Instantiate(myMoveSound, transform.position + new Vector3(myXSize * 0.5f, 0, 0), Quaternion.identity);
	}
	
	// Moves the menu to an arbitrary item
	
	public void JumpTo(int whichItem){
		myNextWhichItem = whichItem;
		
		myNextValue 	= myScrollingStuff.transform.localPosition;
		myCurrentItem 	= (Transform)myMenuItems[myNextWhichItem];
		myField 		= myCurrentItem.GetComponent<UILabel>();
		
		float myXSize = myField.relativeSize.x * myField.cachedTransform.localScale.x;
		
		myNextValue.x = -(float)myMenuXValues[myNextWhichItem] - myXSize/2;
		// Unlike Next and Previous, this snaps straight to the item with no lerp.
		myScrollingStuff.transform.localPosition = myNextValue;
	}
	
	// Selects a selected item
	
	public void SelectCurrentItem(){
		string myMessage = (string)myMenuCommands[myNextWhichItem];
		myMenuManager.SendMessage(myMessage);
		Instantiate(mySelectSound, transform.position, Quaternion.identity);
	}
	
	public void setMenuLock (bool aState){
		// this is used to disable menu for a second when view is changed so it doesn't overlap 
		isMenuLocked = aState;
		// Passing false still keeps input locked for one more second before removeBlock clears it.
		// Passing true locks until false is passed.
		if (aState == false){
			isMenuLocked = true;
			Invoke("removeBlock",1);
		}
		
	}
	
	public void removeBlock () {
		isMenuLocked = false;	
	}
	
}
