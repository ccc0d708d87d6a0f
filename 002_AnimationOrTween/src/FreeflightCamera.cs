using UnityEngine;

public class FreeflightCamera : MonoBehaviour {
  public float panSpeed = 10;
  public float fastPanSpeed = 50;
  public float horizontalSensitivity = 5;
  public float verticalSensitivity = 5;

  /// <summary>
  /// Pitch is tracked here because localEulerAngles.x reads back wrapped into 0..360, which would
  /// break the clamp.
  /// </summary>
  float pitch = 0;
  void Start() {
    // Rotation starts from the pitch the camera is placed with (wrapped into -180..180).
    pitch = -Mathf.DeltaAngle(0, transform.localEulerAngles.x);
    // Stop the game object from rotating from physics forces.
    if (rigidbody) { rigidbody.freezeRotation = true; }
  }

  void Update() {
    // Rotate the view when the right mouse button is clicked.
    if(Input.GetMouseButton(1)) {
      float yaw = (transform.localEulerAngles.y + (Input.GetAxis("Mouse X") * horizontalSensitivity));
      pitch = pitch + (Input.GetAxis("Mouse Y") * verticalSensitivity);
      // Stopping short of 90 degrees keeps the view from flipping over when looking straight up or
      // down.
      pitch = Mathf.Clamp(pitch, -89.5f, 89.5f);
      // Negated because a positive X rotation tilts the view down, while moving the mouse up gives
      // positive input.
      transform.localEulerAngles = new Vector3(-pitch, yaw, 0);
    }

    // Translate the view with the movement axes
    float forward = Input.GetAxis("Vertical");
    float strafe = Input.GetAxis("Horizontal");
    if (forward != 0) {
      // Using the fast pan modifier (Left shift)?
      bool panSpeedModifier = (Input.GetKey(KeyCode.LeftShift));
      float currentSpeed = (panSpeedModifier) ? fastPanSpeed : panSpeed;
      // Rotated by localRotation below, so forward follows the view, including its pitch.
      Vector3 distance = new Vector3(0, 0, forward * currentSpeed * Time.deltaTime);
      // Going forward
      this.gameObject.transform.localPosition += this.gameObject.transform.localRotation * distance;
    }
    if (strafe != 0) {
      // Using the fast pan modifier (Left shift)?
      bool panSpeedModifier = (Input.GetKey(KeyCode.LeftShift));
      float currentSpeed = (panSpeedModifier) ? fastPanSpeed : panSpeed;
      Vector3 distance = new Vector3(strafe * currentSpeed * Time.deltaTime, 0, 0);
      // Going sideways
      this.gameObject.transform.localPosition += this.gameObject.transform.localRotation * distance;
    }
  }
}
