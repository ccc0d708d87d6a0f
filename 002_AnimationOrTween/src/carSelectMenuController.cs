/*
 * Runs the car selection screen. It shows a display copy of the chosen car and steps through the
 * car types the level manager offers and through that car's colours or textures. It also toggles
 * automatic or manual gearing and passes Submit and Back to the menu manager. Choices are saved to
 * PlayerPrefs under CarType, Col, Tex and CarTypeAuto as they change. Steering, colour and gear
 * input are read only while unlockMe is false, and each accepted input sets it true and schedules
 * unlockJoy to clear it, which spaces out repeats of a held stick. Init must run before Update,
 * because Update indexes the car list that Init fills.
 */
using UnityEngine;
using System.Collections;

public class carSelectMenuController : MonoBehaviour {
	
	int carNum;
	public GameObject textManager;
	public GameObject selectSFX;
	public GameObject buttonSFX;
	public GameObject myTeam;
	
	public UILabel autoLabel;
	
	public MainMenuManager menuMan;
	
	
	GameObject carObj;
	GameObject spareCarObj;
	
	int curMouseOver;
	int curOver;

	bool didUnlock;
	
	megaMenu megaref;
	
	/// <summary>
	/// Bounds the car types menuCallback can produce: they wrap within 1 to Colors-1.
	/// </summary>
	public int Colors=7;
	
	CarColor carColRef;
	
	int totalColors;
	public int colorIndex;
	
	int totalTex;
	public int texIndex;

	
	public Texture2D textOne;
	
	bool unlockMe;
	
	public GameObject[] appStore;

	levelManager levelMan;
	
	/// <summary>
	/// Car type numbers from the level manager; countergen is the position of the car on show.
	/// </summary>
	ArrayList cars;
	int countergen;
	int theCarType=1;
	
	public bool didPack;
	
	public GUISkin joystickGUI;
	
	bool itemUnlock;
	
	public Texture2D autoTexture;
	
	/// <summary>
	/// 1 means automatic gearing, 0 manual.
	/// </summary>
	int autoFlag;
	
	
	public void Start () {
		Init();
		
	}
	
	/// <summary>
	/// Locks input for the first second, shows and saves the first available car type, and treats a
	/// missing CarTypeAuto key as automatic.
	/// </summary>
	public void Init(){
		
		unlockMe=true;
		
		Invoke("unlockJoy", 1f);
		
		levelMan=(levelManager)FindObjectOfType(typeof(levelManager));
		if(levelMan==null){
			Debug.Log("can found lev man");
		}
		levelMan.hasDoneInit();
		
		countergen=0;
		
		cars=levelMan.GetAvailableCarTypes();
		 
		theCarType=System.Convert.ToInt16(cars[countergen]);
		
		Debug.Log("Car type is now ");
		
		
		
		PlayerPrefs.SetInt("CarType",theCarType);
		
		itemUnlock=false;
		
		
			megaref=(megaMenu)FindObjectOfType(typeof(megaMenu));
		
		if(!PlayerPrefs.HasKey("CarTypeAuto")){
			
			PlayerPrefs.SetInt("CarTypeAuto",1);
			autoFlag=1;
			
		}else {
			autoFlag=PlayerPrefs.GetInt("CarTypeAuto");
		}
		
		if(autoFlag==0){
			autoLabel.text="MANUAL";
		} else {
			autoLabel.text="AUTO";
		}
		
		spawnCar();
	}
	
	
	void OnGUI () {
		
		if(!gameObject.active){return;}
		
		// Scales a layout made for 800 by 600 to the current screen.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 800f, Screen.height / 600f, 1f));
		
		if (joystickGUI)
			GUI.skin=joystickGUI;
		
		if(didUnlock && curMouseOver!=curOver){
			GUI.DrawTexture(new Rect(350f, 165f, 128f, 256f), textOne);
		}
		}
	
	
	
	
	void Update () {
		
		// Only steering, colour and gear input sit behind the lock; Submit and Back below are
		// checked every frame.
		if(!unlockMe){
		if(cInput.GetAxis("CarSteer")>0.3f){
			// With a single car type the stick is ignored and the lock stays off.
			if(cars.Count >1){
				nextCar();
				unlockMe=true;
				
				
				Invoke("unlockJoy", 0.5f);
			}
		}
		if(cInput.GetAxis("CarSteer") <-0.3f){
			if(cars.Count >1){
				prevCar();
				unlockMe=true;
				
				
				Invoke("unlockJoy", 0.5f);
			}
		}
		
		// Finds the colour component lazily in case the spawn did not set it, while a car with one
		// is shown.
		if(carColRef==null && carObj!=null && carObj.GetComponentInChildren<CarColor>()!=null){
			carColRef=carObj.GetComponentInChildren<CarColor>();
			totalColors=carColRef.getTotalColors();
			totalTex=carColRef.getTotalTextures();
		}
		
		if(carColRef!=null){
			if(carColRef.colorChange){
				if(Input.GetAxis("Accelerate")>0.5f){
				GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
					
				colorIndex+=1;
				// Wraps forward: with 8 colours, index 7 goes to 0; stepping back from 0 gives 7.
				if(colorIndex>=totalColors){
					colorIndex=0;
				}
				
				carColRef.setColorWithIndex(colorIndex);
				
				unlockMe=true;
				
					Invoke("unlockJoy", 0.5f);
				
				PlayerPrefs.SetInt("Col",colorIndex);	
				}
				if(Input.GetAxis("Accelerate")<-0.5f){
					GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
				
				colorIndex-=1;
				if(colorIndex < 0){
					colorIndex=totalColors-1;
				}
				
				carColRef.setColorWithIndex(colorIndex);
				
				unlockMe=true;
				
					Invoke("unlockJoy", 0.5f);
				
				PlayerPrefs.SetInt("Col",colorIndex);
				}
			}else{
				// Cars whose CarColor does not change colour cycle through its textures instead,
				// wrapping the same way.
				if(Input.GetAxis("Accelerate")>0.5f){
					GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
				
				texIndex+=1;
				if(texIndex>=totalTex){
					texIndex=0;
				}
				
				carColRef.setTextureWithIndex(texIndex);
				
				unlockMe=true;
				
					Invoke("unlockJoy", 0.5f);
				
				PlayerPrefs.SetInt("Tex",texIndex);	
				}
				if(Input.GetAxis("Accelerate")<-0.5f){
					GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
					
				texIndex-=1;
				if(texIndex<0){
					texIndex=totalTex-1;
				}
				
				carColRef.setTextureWithIndex(texIndex);
				
				unlockMe=true;
				
					Invoke("unlockJoy", 0.5f);
				
				PlayerPrefs.SetInt("Tex",texIndex);
				}
			}
		}
		
		
		
		// Jump and Boost both flip the gearing and use a shorter 0.25 s lock.
		if(cInput.GetButtonDown("JumpCar")){
			toggleTranny();
			
			unlockMe=true;
			
					Invoke("unlockJoy", 0.25f);
		}
		
		
		if(cInput.GetButtonDown("BoostCar")){
			toggleTranny();
			unlockMe=true;
			
			Invoke("unlockJoy", 0.25f);
		}
		}
		
		
		
		if(cInput.GetKeyUp("Submit") && !menuMan.releasedButton){
			GameObject selectClone=(GameObject)Instantiate(buttonSFX,transform.position, Quaternion.identity);
			menuMan.goRace();
		}
		
		if(cInput.GetKeyUp("Back") && !menuMan.releasedButton){
			GameObject selectClone=(GameObject)Instantiate(buttonSFX,transform.position, Quaternion.identity);
			menuMan.goBack();
		}
	}
	
	void toggleTranny(){
		int tVal=PlayerPrefs.GetInt("CarTypeAuto");
			// 1 - value flips between 1 (automatic) and 0 (manual).
			tVal=1-tVal;
			PlayerPrefs.SetInt("CarTypeAuto",tVal);
			
			if(tVal==0){
				autoLabel.text="MANUAL";
			} else {
				autoLabel.text="AUTO";
			}
	}
	
	void unlockJoy(){
		unlockMe=false;
	}
	
	
	public void nextCar(){
		Debug.Log("next "+countergen+" "+cars.Count);
		countergen+=1;
		// Example: with 3 car types, position 2 wraps to 0.
		if(countergen >= cars.Count){
			countergen=0;
		} 
		theCarType=System.Convert.ToInt16(cars[countergen]);
		
		updateCar();
		
		GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
	}
	public void prevCar(){
		countergen-=1;
		if(countergen < 0){
			countergen=cars.Count-1;
		} 
		theCarType=System.Convert.ToInt16(cars[countergen]);
		
		updateCar();
		
		GameObject selectClone=(GameObject)Instantiate(selectSFX,transform.position, Quaternion.identity);
	}
	
	void updateCar(){
		PlayerPrefs.SetInt("CarType",theCarType);
		if(carObj!=null){
			Destroy(carObj);
		}
		spawnCar();
	}
	
	/// <summary>
	/// Items below curOver map to car type item+1, wrapped into 1 to Colors-1; with Colors 7, item
	/// 6 gives type 7, which becomes 1. Other items just remove the shown car.
	/// </summary>
	public void menuCallback(int theItem){
		
		Debug.Log("selectin star :"+theItem);

		curMouseOver=theItem;
		
		if(theItem < curOver){
			
			theCarType=theItem+1;
			if(theCarType >=Colors){
				theCarType=1;
			}
			if(theCarType <1){
				theCarType=Colors-1;
			}
			
			spawnCar();
					
		}else{			// remove objects.
			
			if(carObj!= null){
				Destroy(carObj);
			}
		}
		didUnlock=checkLock(theItem);
	}
	
	bool checkLock(int aTrack){
		
		
		return false;
	
	
	}
	
	/// <summary>
	/// Loads the prefab "Cars/Car" plus the type number, places it under myTeam, resets colour and
	/// texture to index 0 and saves both. It then initialises the car's controller under AI control
	/// and destroys the controller and rigidbody, so the model is left without physics.
	/// </summary>
	void spawnCar(){
		
		// itemUnlock is cleared in Init; while it is true nothing spawns.
		if(itemUnlock){
			return;
		}
		
		Debug.Log("spawning "+theCarType);
		
		PlayerPrefs.SetInt("CarType",theCarType);
		if(carObj!= null){
			Destroy(carObj);
		}
		
		carObj=(GameObject)Instantiate(Resources.Load("Cars/Car"+theCarType));
		
		
		
		carObj.transform.position=myTeam.transform.position;
		carObj.transform.rotation=myTeam.transform.rotation;
		carObj.transform.parent=myTeam.transform;
		
		
		// The prefab needs a main_car_controller, since it is used right after this.
		main_car_controller mainCon=(main_car_controller)carObj.GetComponent("main_car_controller");
		
		mainCon.disableHeadlamps();
		
		
		carColRef=carObj.GetComponentInChildren<CarColor>();
		colorIndex=0;
		if(carColRef!=null){
		totalColors=carColRef.getTotalColors();
		totalTex=carColRef.getTotalTextures();
		texIndex=0;
		
		colorIndex=0;
		texIndex=0;
		
		carColRef.setColorWithIndex(0);
		carColRef.setTextureWithIndex(0);
		}
		
		
		PlayerPrefs.SetInt("Col",colorIndex);
		PlayerPrefs.SetInt("Tex",texIndex);
		
		carObj.layer=18;
		
		mainCon.anv=false;
		mainCon.Init();
		mainCon.setAIControl(true);
		textManager.SendMessage("forceUpdate");
		
		Destroy(mainCon);
		Destroy(carObj.rigidbody);
	}
}
