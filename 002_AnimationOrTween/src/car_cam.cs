/*
 * Drives the camera each LateUpdate from camType: follow views that trail the target's camNode, a
 * view pinned to a scene object, and fixed views, with a random wobble rotation added last.
 * setTarget, which sets target and node, and setCarCont must run before LateUpdate, because the
 * frame reads target, its rigidbody, node and car_cont. The chosen type is saved in PlayerPrefs by
 * nextCamera and restored by StartGameCam. nextCamera cycles only types 0 to 2; types 3 to 5 and
 * 999 come only from setCamType.
 */
using UnityEngine;

public class car_cam : MonoBehaviour {
	
	public Transform target;
	public Vector3 velocity = Vector3.zero;
	float yVelocity = 0.0F;
	float camDistance = 2.9f;
	public LayerMask collisionLayers = -1;
	float dampTime = 0.84f;
	Rigidbody targetRigidBody;
	int camType = 0;
	int camPrevType = 0;
	float speedV = 0.0F;
	float shake = 0.0F;
	float recoilY = 0.0F;
	float recoilX = 0.0F;
	float recoilYY = 0.0F;
	float shakeSin = 0.0F;
	float recoilXX = 0.0F;
	bool isRecoil = false;
	Vector3 posRecoil = Vector3.zero;
	Transform node;
	Vector3 targetPosition = Vector3.zero;
	float curCamDistance = 0.0F;
	float newCamAngleY = 0.0F;
	Vector3 newEulerAngles = Vector3.zero;
	float camSwitchTime = 0.0F;
	bool changeCam = false;
	Vector3 wobblePos = Vector3.zero;
	Vector3 wobbleRot = Vector3.zero;
	Vector3 newCamShake = Vector3.zero;
	float wobbleRate = 20.0F;
	float wobbleStrength = 0.4F;
	float newWobbleStrength = 0.7F;
	float wobbleInterval = 0.0F;
	float newWobbleRate = 15.0F;
	float wobbleRand1 = 0.0F;
	float wobbleRand2 = 0.0F;
	float wobbleRand3 = 0.0F;
	float wobbleRand4 = 0.0F;
	float pwobbleRand1 = 0.0F;
	float pwobbleRand2 = 0.0F;
	float pwobbleRand3 = 0.0F;
	float pwobbleRand4 = 0.0F;
	float mu2 = 0.0F;
	float A = 0.0F;
	float B = 0.0F;
	float C = 0.0F;
	float D = 0.0F;
	float cam_FOV = 0.0F;
	float cam_dist = 0.0F;
	float roll = 0.0F;
	Vector3 lookPoint = Vector3.zero;
	float camHeight = 0.0F;
	Vector3 lastCamPosition = Vector3.zero;
	float diffZ = 0.0F;
	float angMod = 0.0F;
	float pitch = 0.0F;
	Vector3 targetDirection = Vector3.zero;
	RaycastHit hit = new RaycastHit();
	public main_car_controller car_cont;
	GameObject helpPoint;
	
	public void setCarCont(main_car_controller aCont){
		car_cont = aCont;
	}
	
	void Start () {
		// Seeds both four-sample wobble windows with values in ±wobbleStrength (±0.4 here) so
		// updateWobble has a full window from the first frame.
		wobbleRand1 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		wobbleRand2 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		wobbleRand3 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		wobbleRand4 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		pwobbleRand1 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		pwobbleRand2 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		pwobbleRand3 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		pwobbleRand4 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		// An invisible cube with its collider off, used only as a moved point whose height feeds
		// camHeight in the follow views.
		helpPoint = GameObject.CreatePrimitive(PrimitiveType.Cube);
		helpPoint.collider.enabled = false;
		helpPoint.renderer.enabled = false;
		helpPoint.name = jg.HS();
		if(targetRigidBody != null){
			targetRigidBody = target.root.rigidbody;
		}
		camPrevType = 0;
		camSwitchTime = Time.time;
		// Layers 26 and 28 are culled beyond 150 and 350 units. A zero entry makes Unity use the
		// far clip plane for every other layer.
		float[] distances = new float[32];
		distances[26] = 150f;
		distances[28] = 350f;
		base.camera.layerCullDistances = distances;
	}
	
	/// <summary>
	/// Draws new random offsets, ±0.09 for position and ±1.8 degrees for rotation. LateUpdate eases
	/// newCamShake toward wobbleRot. Invoke runs the method whose name the jg call returns after
	/// 0.2 to 0.5 seconds.
	/// </summary>
	void updateWobblePos(){
		wobblePos = Vector3.zero;
		wobblePos.x += UnityEngine.Random.Range(-9f, 9f);
		wobblePos.y += UnityEngine.Random.Range(-9f, 9f);
		wobblePos.z += UnityEngine.Random.Range(-9f, 9f);
		wobblePos *= 0.01f;
		wobbleRot = Vector3.zero;
		wobbleRot.x += UnityEngine.Random.Range(-9f, 9f);
		wobbleRot.y += UnityEngine.Random.Range(-9f, 9f);
		wobbleRot.z += UnityEngine.Random.Range(-9f, 9f);
		wobbleRot *= 0.2f;
		Invoke(jg.Hs(), UnityEngine.Random.Range(0.2f, 0.5f));
	}
	
	/// <summary>
	/// changeCam makes the next LateUpdate look up the node for the restored type. A missing key
	/// falls back to type 0.
	/// </summary>
	public void StartGameCam(){
		if(PlayerPrefs.HasKey(jg.HT())){
			camType = PlayerPrefs.GetInt(jg.HT());
			changeCam = true;
		}
		else {
			camType = 0;
			changeCam = true;
		}
	}
	
	public void setCamType(int aType){
		camType = aType;
	}
	
	public void setTarget(Transform targ){
		target = targ;
		targetRigidBody = target.root.rigidbody;
		node = FindNode("camNode");
		updateWobblePos();
	}
	
	/// <summary>
	/// Looks only at direct children of target, and the last child with the name wins. With no
	/// match, node keeps its earlier value. The log and editor pause happen only when node is still
	/// null.
	/// </summary>
	public Transform FindNode(string aName){
		foreach(Transform child in target){
			if(child.gameObject.name == aName){
				node = child;
			}
		}
		if(node == null){
			UnityEngine.Debug.Log(jg.HU());
			UnityEngine.Debug.Break();
		}
		return node;
	}
	
	/// <summary>
	/// Presses within 0.5 s of the last switch are ignored. The type wraps 0, 1, 2, 0 and is saved
	/// at once.
	/// </summary>
	public void nextCamera(){
		if(camSwitchTime + 0.5f > Time.time){
			return;
		}
		camSwitchTime = Time.time;
		camType++;
		if(camType > 2){
			camType = 0;
		}
		changeCam = true;
		PlayerPrefs.SetInt(jg.HT(), camType);
	}
	
	void LateUpdate () {
		// Type 999 leaves the camera entirely untouched.
		if(camType == 999){
			return;
		}
		targetRigidBody = target.rigidbody;
		// While lookAtWreck is set, the camera holds its last follow position and looks at wreck. The FOV
		// narrows from 40 at the camera to 5 at 50 units or more away, for example 25 units gives
		// 22.5.
		if(car_cont.lookAtWreck == true){
			base.transform.parent = null;
			base.transform.position = lastCamPosition;
			base.transform.LookAt(car_cont.wreck.transform.position);
			speedV = Mathf.Clamp01(Vector3.Distance(base.transform.position, car_cont.wreck.transform.position) / 50f);
			base.camera.fieldOfView = Mathf.Lerp(40f, 5f, speedV);
			updateWobble();
			return;
		}
		// Saved every normal frame, so the wreck view freezes the camera at its last follow
		// position.
		lastCamPosition = base.transform.position;
		// While isRecoil is set, the growing recoilYY counter drives nested sines, giving a small
		// oscillating offset of the look point of at most 0.04 up and 0.01 forward.
		if(isRecoil == true){
			shake += Mathf.Sin(recoilX * 0.01f - 0.5f);
			shakeSin = Mathf.Sin(shake * 0.01f);
			recoilYY++;
			recoilY += Mathf.Sin(recoilYY * 0.02f - 0.2f);
			recoilXX = Mathf.Sin(recoilY * 0.1f);
			posRecoil = new Vector3(0f, recoilXX * 0.04f, recoilXX * 0.01f);
		}
		else {
			posRecoil = new Vector3(0f, 0f, 0f);
		}
		// Type 2 parents the camera to the object named "GlassCamara" and copies its pose. Type 3
		// keeps the current node. Every other type looks up camNode again, and every type but 2 is
		// detached from any parent.
		if(changeCam == true || node == null){
			switch(camType){
			case 2:
				GameObject go = GameObject.Find("GlassCamara");
				node = go != null ? go.transform : null;
				if(node == null){
					UnityEngine.Debug.Log(jg.HV());
					break;
				}
				base.transform.position = node.position;
				base.transform.rotation = node.rotation;
				base.transform.parent = node;
				break;
			case 3:
				break;
			default:
				node = FindNode("camNode");
				break;
			}
			if(camType != 2){
				base.transform.parent = null;
			}
		}
		// Eases the shake toward the latest wobbleRot. Shaking types first rotate by -newCamShake
		// to offset the shake that updateWobble added the frame before.
		newCamShake = Vector3.Slerp(newCamShake, wobbleRot, Time.deltaTime * 0.5f);
		switch(camType){
		case 0:
			camDistance = 3.4f;
			dampTime = 0.3f;
			base.transform.Rotate(-newCamShake);
			// Speed maps to 0..1 and saturates at about 33.3 units/s. At 20 units/s speedV is 0.6,
			// so outside hiSpeed the FOV target is 80 and the distance target is 6.4.
			speedV = Mathf.Clamp01(targetRigidBody.velocity.magnitude * 0.03f);
			if(car_cont.hiSpeed == true){
				wobbleStrength = 0.6f;
				wobbleRate = 0.5f;
				cam_FOV = Mathf.Lerp(70.0f, 110.0f, speedV);
				cam_dist = Mathf.Lerp(6.5f, 4.5f, speedV);
			}
			else {
				cam_FOV = Mathf.Lerp(50.0f, 100.0f, speedV);
				cam_dist = Mathf.Lerp(8.5f, 5.0f, speedV);
			}
			// FOV and distance ease toward their targets at 1.3 × deltaTime per frame, so speed
			// changes zoom in gradually.
			base.camera.fieldOfView = Mathf.Lerp(base.camera.fieldOfView, cam_FOV, Time.deltaTime * 1.3f);
			curCamDistance = Mathf.Lerp(curCamDistance, cam_dist, Time.deltaTime * 1.3f);
			newCamAngleY = Mathf.SmoothDampAngle(base.transform.eulerAngles.y, target.eulerAngles.y, ref yVelocity, dampTime);
			// The camera sits 5 units above the node, pushed back by curCamDistance along the
			// damped yaw, which trails the target's yaw by dampTime.
			targetPosition = node.position + new Vector3(0f, 5f, 0f);
			helpPoint.transform.position = node.position + target.transform.forward * -4f + helpPoint.transform.up * camDistance;
			targetDirection = target.TransformDirection(Vector3.forward);
			// A 5-unit ray runs backwards from 3 units above the target against layer 22 only. A
			// hit at 3 units cuts the distance to 2, keeping the camera in front of the
			// obstruction.
			if(Physics.Raycast(target.position + base.transform.up * 3f, -targetDirection, out hit, 5f, 1 << 22)){
				curCamDistance = hit.distance - 1f;
			}
			targetPosition += Quaternion.Euler(0f, newCamAngleY, 0f) * new Vector3(0f, 0f, -curCamDistance);
			// The height comes from helpPoint: 4 units behind the node, raised camDistance along
			// its own up, plus the node's local height.
			camHeight = helpPoint.transform.position.y + node.localPosition.y;
			// Time.time grows past 1 almost at once, and Lerp clamps t, so the height is
			// effectively set straight to camHeight.
			targetPosition.y = Mathf.Lerp(base.transform.position.y, camHeight, Time.time);
			diffZ = base.transform.position.y - camHeight;
			base.transform.position = targetPosition;
			// Looks at the node at the camera's own height for a level view, then pitches down 5
			// to 10 degrees as speed rises.
			lookPoint = node.position;
			lookPoint.y = base.transform.position.y;
			base.transform.LookAt(lookPoint + posRecoil);
			pitch = Mathf.Lerp(5.0f, 10.0f, speedV);
			// Yaw spin adds roll of three times the angular velocity, clamped to ±45 degrees. As
			// with the height, the Lerp by Time.time takes the clamped value at once.
			diffZ = Mathf.Clamp(target.rigidbody.angularVelocity.y * 3f, -45f, 45f);
			angMod = Mathf.Lerp(base.transform.eulerAngles.z, diffZ, Time.time);
			base.transform.Rotate(pitch, 0f, angMod);
			newEulerAngles = base.transform.eulerAngles;
			roll = targetRigidBody.transform.eulerAngles.z;
			base.transform.eulerAngles = newEulerAngles;
			break;
		// Same as type 0 but farther back and wider at low speed, with no roll from spin.
		case 1:
			camDistance = 4.4f;
			dampTime = 0.3f;
			base.transform.Rotate(-newCamShake);
			speedV = Mathf.Clamp01(targetRigidBody.velocity.magnitude * 0.03f);
			if(car_cont.hiSpeed == true){
				wobbleStrength = 0.2f;
				wobbleRate = 1.2f;
				cam_FOV = Mathf.Lerp(70.0f, 90.0f, speedV);
				cam_dist = Mathf.Lerp(6.5f, 6.0f, speedV);
			}
			else {
				cam_FOV = Mathf.Lerp(30.0f, 70.0f, speedV);
				cam_dist = Mathf.Lerp(14.5f, 9.4f, speedV);
			}
			base.camera.fieldOfView = Mathf.Lerp(base.camera.fieldOfView, cam_FOV, Time.deltaTime * 1.3f);
			curCamDistance = Mathf.Lerp(curCamDistance, cam_dist, Time.deltaTime * 1.3f);
			newCamAngleY = Mathf.SmoothDampAngle(base.transform.eulerAngles.y, target.eulerAngles.y, ref yVelocity, dampTime);
			targetPosition = node.position + new Vector3(0f, 5f, 0f);
			helpPoint.transform.position = node.position + target.transform.forward * -4f + helpPoint.transform.up * camDistance;
			targetDirection = target.TransformDirection(Vector3.forward);
			if(Physics.Raycast(target.position + base.transform.up * 3f, -targetDirection, out hit, 5f, 1 << 22)){
				curCamDistance = hit.distance - 1f;
			}
			targetPosition += Quaternion.Euler(0f, newCamAngleY, 0f) * new Vector3(0f, 0f, -curCamDistance);
			camHeight = helpPoint.transform.position.y + node.localPosition.y;
			targetPosition.y = Mathf.Lerp(base.transform.position.y, camHeight, Time.time);
			diffZ = base.transform.position.y - camHeight;
			base.transform.position = targetPosition;
			lookPoint = node.position;
			lookPoint.y = base.transform.position.y;
			base.transform.LookAt(lookPoint + posRecoil);
			pitch = Mathf.Lerp(5.0f, 10.0f, speedV);
			base.transform.Rotate(pitch, 0f, 0f);
			newEulerAngles = base.transform.eulerAngles;
			roll = targetRigidBody.transform.eulerAngles.z;
			base.transform.eulerAngles = newEulerAngles;
			break;
		// FOV is fixed at 72, and the camera follows the node's position while parented to it.
		case 2:
			base.camera.fieldOfView = 72.0f;
			// Without the glass camera node the camera stays where it is.
			if(node != null){
				base.transform.position = node.position;
			}
			break;
		// Only the shake offset and a fixed FOV of 72 are applied. Position comes from whatever
		// set it last.
		case 3:
			camDistance = 3.4f;
			dampTime = 0.3f;
			base.transform.Rotate(-newCamShake);
			base.camera.fieldOfView = 72.0f;
			break;
		case 4:
			base.transform.LookAt(node);
			break;
		// Follows like type 1 without easing or obstruction checks. A Lerp factor of 1 jumps FOV
		// and distance straight to their targets, and the 0.01 s damp time locks yaw to the target
		// almost at once.
		case 5:
			camDistance = 3.4f;
			dampTime = 0.3f;
			base.transform.Rotate(-newCamShake);
			speedV = Mathf.Clamp01(targetRigidBody.velocity.magnitude * 0.03f);
			if(car_cont.hiSpeed == true){
				wobbleStrength = 0.2f;
				wobbleRate = 1.2f;
				cam_FOV = Mathf.Lerp(70.0f, 90.0f, speedV);
				cam_dist = Mathf.Lerp(6.5f, 6.0f, speedV);
			}
			else {
				cam_FOV = Mathf.Lerp(30.0f, 70.0f, speedV);
				cam_dist = Mathf.Lerp(11.5f, 6.4f, speedV);
			}
			base.camera.fieldOfView = Mathf.Lerp(base.camera.fieldOfView, cam_FOV, 1f);
			curCamDistance = Mathf.Lerp(curCamDistance, cam_dist, 1f);
			newCamAngleY = Mathf.SmoothDampAngle(base.transform.eulerAngles.y, target.eulerAngles.y, ref yVelocity, 0.01f);
			targetPosition = node.position + new Vector3(0f, 5f, 0f);
			helpPoint.transform.position = node.position + target.transform.forward * -4f + helpPoint.transform.up * camDistance;
			targetPosition += Quaternion.Euler(0f, newCamAngleY, 0f) * new Vector3(0f, 0f, -curCamDistance);
			camHeight = helpPoint.transform.position.y + node.localPosition.y;
			targetPosition.y = Mathf.Lerp(base.transform.position.y, camHeight, Time.time);
			diffZ = base.transform.position.y - camHeight;
			base.transform.position = targetPosition;
			lookPoint = node.position;
			lookPoint.y = base.transform.position.y;
			base.transform.LookAt(lookPoint + posRecoil);
			pitch = Mathf.Lerp(5.0f, 10.0f, speedV);
			base.transform.Rotate(pitch, 0f, 0f);
			newEulerAngles = base.transform.eulerAngles;
			roll = targetRigidBody.transform.eulerAngles.z;
			base.transform.eulerAngles = newEulerAngles;
			break;
		}
		camPrevType = camType;
		updateWobble();
	}
	
	/// <summary>
	/// Makes the shake stronger (±1.2 degrees) and faster: wobbleRate 1.2 draws a new sample about
	/// every 0.03 s. updateWobble then eases both back toward 0.7 and 15.
	/// </summary>
	public void CrashCam(){
		wobbleStrength = 1.2f;
		wobbleRate = 1.2f;
	}
	
	/// <summary>
	/// Strength and rate ease toward their defaults at 0.3 × deltaTime. wobbleInterval grows 40 per
	/// second, so rate 15 draws a new sample every 0.375 s. Each draw shifts both four-sample
	/// windows and appends a value in ±wobbleStrength. The x (pitch) and y (yaw) shake are
	/// interpolated between the middle two samples with mu = interval / rate.
	/// </summary>
	void updateWobble(){
		if(wobbleStrength != newWobbleStrength){
			wobbleStrength = Mathf.Lerp(wobbleStrength, newWobbleStrength, Time.deltaTime * 0.3f);
		}
		if(wobbleRate != newWobbleRate){
			wobbleRate = Mathf.Lerp(wobbleRate, newWobbleRate, Time.deltaTime * 0.3f);
		}
		if(wobbleInterval >= wobbleRate){
			wobbleInterval = 0;
			wobbleRand1 = wobbleRand2;
			wobbleRand2 = wobbleRand3;
			wobbleRand3 = wobbleRand4;
			wobbleRand4 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
			pwobbleRand1 = pwobbleRand2;
			pwobbleRand2 = pwobbleRand3;
			pwobbleRand3 = pwobbleRand4;
			pwobbleRand4 = UnityEngine.Random.Range(-wobbleStrength, wobbleStrength);
		}
		else {
			wobbleInterval += 40.0f * Time.deltaTime;
		}
		newCamShake.x = CubicInterpolate(pwobbleRand1, pwobbleRand2, pwobbleRand3, pwobbleRand4, wobbleInterval / wobbleRate);
		newCamShake.y = CubicInterpolate(wobbleRand1, wobbleRand2, wobbleRand3, wobbleRand4, wobbleInterval / wobbleRate);
		newCamShake.z = 0.0F;
		base.transform.Rotate(newCamShake);
	}

	/// <summary>
	/// Cubic through four samples: it returns x1 at mu 0 and x2 at mu 1. For samples 0, 0, 1, 1 at
	/// mu 0.5, C = 0, D = 0, A = 1, B = 0, giving 0.5. Intermediate terms are stored in fields.
	/// </summary>
	public float CubicInterpolate(float x0, float x1, float x2, float x3, float mu){
		mu2 = mu * mu;
		C = x3 - x2 - x0 + x1;
		D = x0 - x1 - C;
		A = x2 - x0;
		B = x1;
		return C * mu * mu2 + D * mu2 + A * mu + B;
	}
}
