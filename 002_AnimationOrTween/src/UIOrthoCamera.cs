using UnityEngine;

/// <summary>
/// Attaching this script to a camera:
/// - Sets the camera to be orthographic and adjusts its size to half of its pixel height
/// - Makes sure that 1 unity unit == 1 pixel, regardless of the screen size
/// </summary>

/**
 * 无论屏幕分辨率多大1单位＝1像素
 */
[AddComponentMenu("NGUI/UI/Orthographic Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIOrthoCamera : MonoBehaviour
{
    Camera mCam;
    Transform mTrans;

    void Start()
    {
		mCam = camera;
		mTrans = transform;
		mCam.orthographic = true;
    }
    
    void Update()
    {
        // Half the viewport height in pixels, times the world y scale. Example: a full-height
        // viewport on a 768 px screen at scale 1 gives size 384.
        float size = (mCam.rect.yMax - mCam.rect.yMin) * Screen.height * 0.5f * mTrans.lossyScale.y;
        // Assigns only on a real change instead of every frame.
        if (!Mathf.Approximately(mCam.orthographicSize, size))
        {
            mCam.orthographicSize = size;
        }
    }
}
