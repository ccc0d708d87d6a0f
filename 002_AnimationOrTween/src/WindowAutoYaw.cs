using UnityEngine;

/// <summary>
/// Attaching this script to an object and linking it to a panel will make it so the object faces the panel's center.
/// </summary>

[AddComponentMenu("NGUI/Examples/Window Auto-Yaw")]
public class WindowAutoYaw : MonoBehaviour
{
    public int updateOrder;
    public Camera uiCamera;
    public float targetYaw = 20f;

    Transform mTrans;

    void OnDisable() { if (mTrans != null) mTrans.localRotation = Quaternion.identity; }

    void Start()
    {
        if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        mTrans = transform;
        UpdateManager.AddCoroutine(this, updateOrder, CoroutineUpdate);
    }

    void CoroutineUpdate(float delta)
    {
        if (uiCamera != null)
        {
            Vector3 pos = uiCamera.WorldToViewportPoint(mTrans.position);
            // Viewport x from 0 to 1 maps to a yaw from -targetYaw to +targetYaw. With 20, the
            // left edge gives -20°, the centre 0° and the right edge 20°.
            mTrans.localRotation = Quaternion.Euler(0f, ((pos.x * 2f) - 1f) * targetYaw, 0f);
        }

    }
}
