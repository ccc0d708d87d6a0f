/// <summary>
/// Receives the popup state chosen by the click.
/// </summary>
public delegate void ClickDelegate(UIPopupState state);
