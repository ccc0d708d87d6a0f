public enum UIPopupState
{
    /// <summary>
    /// Tells the popup's click handler whether to carry on or halt.
    /// </summary>
    Continue,
    Stop
} 
