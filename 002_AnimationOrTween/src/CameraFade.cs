/*
 * Covers the screen with a single-colour overlay and fades it between colours. A 1x1 texture holds
 * the current colour and is stretched over the screen as a GUI label background.
 * SetScreenOverlayColor rewrites that pixel, StartFade records a target and a per-second change,
 * and OnGUI applies that change each repaint until the target is reached. With doLoadFade set, the
 * scene opens black and clears after a delay unless a public fade method has already run.
 */
using UnityEngine;

/// <summary>
///    <para>Makes the Screen to fade to a overlay color.</para>
/// </summary>
public class CameraFade : MonoBehaviour
{
    //private fields
    private GUIStyle lerpStyle = new GUIStyle();
    private Texture2D tex;
    private Color screenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    private Color targetColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    /// <summary>
    /// Colour change per second, set by StartFade and zeroed when a fade finishes.
    /// </summary>
    private Color deltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f); 
    /// <summary>
    /// GUI draws lower depths on top, so -1000 keeps the overlay above GUI drawn at higher depths.
    /// </summary>
    private int guiDepth = -1000;

    public bool doLoadFade = false;
    private Color FadePlusColor = new Color(0.0f, 0.0f, 0.0f, 1.0f);
    private Color FadeMinusColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    public float FadeInitialDelay = 2.0f;
    /// <summary>
    /// Used as the load fade's duration in seconds.
    /// </summary>
    public int FadePower = 2;

    private bool loadFadeDone;

    void Awake()
    {
        tex = new Texture2D(1, 1);
        lerpStyle.normal.background = tex;
        SetScreenOverlayColor(screenOverlayColor);
        if (doLoadFade && loadFadeDone == false)
        {
            SetScreenOverlayColor(FadePlusColor);
            Invoke("doStartFade", FadeInitialDelay);
        }
    }

    void doStartFade()
    {
        if (loadFadeDone) return;
        SetScreenOverlayColor(FadePlusColor);
        StartFade(FadeMinusColor, FadePower);
    }

    /// <summary>
    /// Callback to draw the texture over the whole current GUI screen area.
    /// </summary>
    void OnGUI()
    {
        // OnGUI runs for several events a frame; the fade steps once a frame, on the repaint.
        if (screenOverlayColor != targetColor && Event.current.type == EventType.Repaint)
        {
            // Snaps to the target once the remaining alpha gap is smaller than one frame's step;
            // only alpha is compared. For example, fading alpha from 1 to 0 over 2 seconds gives a
            // delta of -0.5 a second, about 0.008 per frame at 60 fps.
            if (Mathf.Abs(screenOverlayColor.a - targetColor.a) < Mathf.Abs(deltaColor.a)*Time.deltaTime)
            {
                screenOverlayColor = targetColor;
                SetScreenOverlayColor(screenOverlayColor);
                deltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            }
            else
            {
                SetScreenOverlayColor(screenOverlayColor + deltaColor*Time.deltaTime);
            }
        }

        if (screenOverlayColor.a > 0.0f)
        {
            GUI.depth = guiDepth;
            GUI.Label(new Rect(-10, -10, Screen.width+10, Screen.height+10), tex, lerpStyle);
        }
        
    }

    void OnDestroy()
    {
        Destroy(tex);
    }

    public void SetScreenOverlayColor(Color newScreenOverlayColor)
    {
            screenOverlayColor = newScreenOverlayColor;
            tex.SetPixel(0, 0, screenOverlayColor);
            // Apply uploads the changed pixel so the drawn texture shows it.
            tex.Apply();  
    }

    public void StartFade(Color newScreenOverlayColor, float fadeDuration)
    {
        // A zero or negative duration sets the colour at once and ends any fade under way.
        if (fadeDuration <= 0.0f)
        {
            SetScreenOverlayColor(newScreenOverlayColor);
            targetColor = newScreenOverlayColor;
            return;
        }
                
        targetColor = newScreenOverlayColor;
        deltaColor = (targetColor - screenOverlayColor)/fadeDuration;
    }
    
    //Custom Methods
    public void fadeIn()
    {
        // Setting loadFadeDone makes a pending load fade do nothing when its Invoke fires.
        loadFadeDone = true;
        SetScreenOverlayColor(FadePlusColor);
        StartFade(FadeMinusColor, 1.0f);
    }
    public void fadeOut()
    {
        loadFadeDone = true;
        SetScreenOverlayColor(FadeMinusColor);
        StartFade(FadePlusColor, 1.0f);
    }
    public void fadeOff()
    {
        loadFadeDone = true;
        SetScreenOverlayColor(FadeMinusColor);
        StartFade(FadeMinusColor, 0.0f);
    }
    public void fadeOn()
    {
        loadFadeDone = true;
        SetScreenOverlayColor(FadePlusColor);
        StartFade(FadePlusColor, 0.0f);
    }
}
