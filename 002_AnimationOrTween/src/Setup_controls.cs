/*
 * Registers every cInput binding once in Awake, so they are set before any Start method runs. It
 * sets cInput's skin, allows duplicate keys and a 0.4 s input delay, then picks a binding set by
 * the first name Input.GetJoystickNames reports. Each of the two named controllers gets its own
 * set, and any other name or no joystick falls back to the default set through the assigned flag.
 * The Restart binding and the car and menu actions are then added in every case.
 */
using UnityEngine;

public class Setup_controls : MonoBehaviour {
	
	/// <summary>
	/// Filled in Awake from the connected joysticks, replacing whatever the Inspector held; only
	/// element 0 is examined.
	/// </summary>
	public string[] jName;
	public GUISkin cStyle;
	/// <summary>
	/// Set when a controller-specific set was applied, so the default set below is skipped.
	/// </summary>
	bool assigned = false;
	
	void Awake () {
		cInput.guiStyle = cStyle;
		// Several actions here share a key, such as Jump and Health on Joystick0Button0, and
		// Weapon2 and Down on S.
		cInput.allowDuplicates = true; 
		cInput.inputDelay = 0.4f;
		
		jName = Input.GetJoystickNames();
		if (jName != null && jName.Length > 0) {
			Debug.Log("Type of Controller: "+jName[0].ToString());
			// Exact string match, including case and spacing; a name that differs in any character
			// gets the default set.
			if (jName[0] == "USB Gamepad")
			{
				Debug.Log ("SNES Controller Detected");
				cInput.SetKey("Up", Keys.W, "UpWASD");
				cInput.SetKey("Down", Keys.S, "DownWASD");
				cInput.SetKey("Left", Keys.A, "LeftWASD");
				cInput.SetKey("Right", Keys.D, "RightWASD");
				// Axes are built from the action names registered on the lines just above.
				cInput.SetAxis("Horizontal", "Left", "Right");
				cInput.SetAxis("Vertical", "Down", "Up");
				cInput.SetAxis("MouseX", "Right");
				cInput.SetAxis("mouseY", "Right", "Left");
				cInput.SetAxis("mouseToggle", "Right", "Left");
				
				cInput.SetKey("Jump", Keys.Joystick0Button0, "Jump");
				cInput.SetKey("Reload", Keys.Joystick0Button1, "Reload");
				cInput.SetKey("Pause", Keys.Joystick0Button9, "Pause");
				cInput.SetKey("Health", Keys.Joystick0Button0, "Pause");
				cInput.SetKey("Fire", Keys.Joystick0Button2, "Pause");
				cInput.SetKey("crouch", Keys.Joystick0Button3, "Pause");
				
				cInput.SetKey("Aim", Keys.R, "LeftWASD");
				cInput.SetKey("Weapon1", Keys.L, "Jump");
				cInput.SetKey("Weapon2", Keys.S, "crouch");
				cInput.SetKey("Cheat", Keys.Tab);
				cInput.SetKey("Console", Keys.O);
				assigned = true;
			}
			else if (jName[0] == "Generic   USB  Joystick  ")
			{
				cInput.SetKey("Up", Keys.W, "UpWASD");
				cInput.SetKey("Down", Keys.S, "DownWASD");
				cInput.SetKey("Left", Keys.A, "LeftWASD");
				cInput.SetKey("Right", Keys.D, "RightWASD");
				cInput.SetAxis("Horizontal", "Left", "Right");
				cInput.SetAxis("Vertical", "Down", "Up");
				cInput.SetAxis("MouseX", "Right");
				cInput.SetAxis("mouseToggle", "Right", "Left");
				cInput.SetAxis("mouseY", "Right", "Left");
				
				cInput.SetKey("Jump", Keys.Joystick0Button0, "Reload");
				cInput.SetKey("Reload", Keys.Joystick0Button1, "LeftWASD");
				cInput.SetKey("Pause", Keys.Joystick0Button9, "Pause");
				cInput.SetKey("Health", Keys.Joystick0Button0, "Pause");
				cInput.SetKey("Fire", Keys.Joystick0Button2, "RightWASD");
				cInput.SetKey("crouch", Keys.Joystick0Button3, "Reload");
				
				cInput.SetKey("Aim", Keys.R, "Reload");
				cInput.SetKey("Weapon1", Keys.L, "Jump");
				cInput.SetKey("Weapon2", Keys.S, "Down");
				cInput.SetKey("Cheat", Keys.Tab);
				cInput.SetKey("Console", Keys.O);
				assigned = true;
			}
		} 
		
		// Runs when there is no joystick, or the first one matched neither name.
		if (!assigned) 
		{
			cInput.SetKey("Up", Keys.W, "UpWASD");
			cInput.SetKey("Down", Keys.S, "DownWASD");
			cInput.SetKey("Left", Keys.A, "LeftWASD");
			cInput.SetKey("Right", Keys.D, "RightWASD");
			cInput.SetAxis("Horizontal", "Left", "Right");
			cInput.SetAxis("Vertical", "Down", "Up");
			cInput.SetAxis("MouseX", "Right");
			cInput.SetAxis("mouseToggle", "Right", "Left");
			cInput.SetAxis("mouseY", "Right", "Left");
						
			cInput.SetKey("Jump", Keys.Joystick0Button0, "Reload");
			cInput.SetKey("Reload", Keys.Joystick0Button1, "LeftWASD");
			cInput.SetKey("Pause", Keys.Joystick0Button9, "Pause");
			cInput.SetKey("Health", Keys.Joystick0Button0, "Pause");
			cInput.SetKey("Fire", Keys.Joystick0Button2, "RightWASD");
			cInput.SetKey("crouch", Keys.Joystick0Button3, "Reload");
			
			cInput.SetKey("Aim", Keys.R, "Reload");
			cInput.SetKey("Weapon1", Keys.L, "Jump");
			cInput.SetKey("Weapon2", Keys.S, "Down");
			cInput.SetKey("Cheat", Keys.Tab);
			cInput.SetKey("Console", Keys.O);
		}
		
		// Added in every case, after whichever set was applied.
		cInput.SetKey("Restart", Keys.Alpha8, Keys.S);
		
		// The actions the menus and the car read: Submit/Back, steering, JumpCar/BoostCar (the car
		// select's gearbox, the race's respawn and boost), the manual gearbox's GearUp/GearDown and the
		// results screen's Fire 1/Mouse 0/Mouse 1.
		cInput.SetKey("Submit", Keys.Return, Keys.Joystick0Button0);
		cInput.SetKey("Back", Keys.Escape, Keys.Joystick0Button1);
		cInput.SetKey("SteerLeft", Keys.LeftArrow, Keys.A);
		cInput.SetKey("SteerRight", Keys.RightArrow, Keys.D);
		// CarSteer is built from the SteerLeft and SteerRight actions registered on the two lines
		// above.
		cInput.SetAxis("CarSteer", "SteerLeft", "SteerRight");
		cInput.SetKey("JumpCar", Keys.LeftShift, Keys.Joystick0Button2);
		cInput.SetKey("BoostCar", Keys.Space, Keys.Joystick0Button3);
		cInput.SetKey("GearUp", Keys.E);
		cInput.SetKey("GearDown", Keys.Q);
		// Shares Joystick0Button0 with Submit.
		cInput.SetKey("Fire 1", Keys.LeftControl, Keys.Joystick0Button0);
		cInput.SetKey("Mouse 0", Keys.Mouse0);
		cInput.SetKey("Mouse 1", Keys.Mouse1);
	}
}
