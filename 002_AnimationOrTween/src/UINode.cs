using UnityEngine;

/// <summary>
/// Keeps the last seen local transform and visibility of one object so HasChanged can report what
/// changed since its previous call.
/// </summary>
public class UINode
{
    public Transform trans;
    public UIWidget widget;
    public bool active;
    
    public Vector3 lastPos;
    public Quaternion lastRot;
    public Vector3 lastScale;

    GameObject gameObject;
    int mVisibleFlag = -1;
    public int changeFlag = -1;

    /// <summary>
    /// Cache the transform.
    /// </summary>

    public UINode(Transform t)
    {
        trans = t;
        lastPos = trans.localPosition;
        lastRot = trans.localRotation;
        lastScale = trans.localScale;

        gameObject = t.gameObject;
    }

    /// <summary>
    /// Visibility flag property. Automatically passes the call to the widget (if there is a widget).
    /// </summary>

    public int visibleFlag
    {
        get
        {
            // With a widget the flag lives on the widget. mVisibleFlag is used only when there is
            // none.
            return (widget != null) ? widget.visibleFlag : mVisibleFlag;
        }
        set
        {
            if (widget != null)
            {
                widget.visibleFlag = value;
            }
            else mVisibleFlag = value;
        }
    }

    /// <summary>
    /// Returns whether the node's state or transform has changed since the last check.
    /// </summary>

    public bool HasChanged()
    {
        // A node counts as active only if its GameObject is active and any widget is enabled with
        // alpha above 0.001. A fully transparent widget counts as hidden.
        bool act = gameObject.active &&
            ((widget == null) || widget.enabled && widget.color.a > 0.001f);

        // While inactive, transform moves are not reported, only a switch of the active state.
        // Each true result stores the current values, so one change is reported once.
        if (active != act || (act && (lastPos != trans.localPosition || lastRot != trans.localRotation || lastScale != trans.localScale)))
        {
            active = act;
            lastPos = trans.localPosition;
            lastRot = trans.localRotation;
            lastScale = trans.localScale;
            return true;
        }
        return false;
    }
}
