using UnityEngine;


/// <summary>
/// Attaching this script to a label makes it act like an old-school typewritter.
/// </summary>

[RequireComponent(typeof(UILabel))]
[AddComponentMenu("NGUI/Examples/Typewriter Effect")]
public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 40;

    UILabel mLabel;
    string mFullText;
    int mCurrentOffset = 0;
    float mNextChar = 0f;

    void Update()
    {
        // Setup on the first Update: encoding and symbols are off so each character shows
        // literally, and the text is wrapped once so line breaks stay where the full text puts
        // them.
        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
            mLabel.supportEncoding = false;
            mLabel.symbolStyle = UIFont.SymbolStyle.None;
            mFullText = mLabel.font.WrapText(mLabel.text, mLabel.lineWidth / mLabel.cachedTransform.localScale.x, mLabel.maxLineCount, false, UIFont.SymbolStyle.None);
        }

        if (mCurrentOffset < mFullText.Length)
        {
            // At most one character per frame, so the frame rate caps high rates.
            if (mNextChar <= Time.time)
            {
                // The clamp keeps the delay finite for zero or negative rates; at 40 per second
                // the delay is 0.025 s, or 0.1 s after punctuation.
                charsPerSecond = Mathf.Max(1, charsPerSecond);

                // Delay we wait until the next character
                float delay = 1f / charsPerSecond;

                // Character we will be adding
                char c = mFullText[mCurrentOffset];

                // Automatic pause after certain letters
                if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4;

                // Schedule the next character
                mNextChar = Time.time + delay;

                // Append this character
                mLabel.text = mFullText.Substring(0, ++mCurrentOffset);
            }
        }
        else
        {
            // Removes only this component once all text shows; the label keeps the full text.
            Destroy(this);
        }
    }
}
