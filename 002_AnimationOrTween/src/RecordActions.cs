/// <summary>
/// Actions a record can name: None, call and queue steps, group or call setting, and mode switches.
/// </summary>
public enum RecordActions
{
    None,
    RegisterNewCall,
    AcceptCall,
    IncreaceCallQueue,
    AddInNextCallQueue,
    SetGroup,
    SetCall,
    SwitchToReadyMode,
    SwitchToBreakMode,
    SwitchToPhoneSpeechHandlingMode,
    SwitchToBusyMode,
    SwitchToNotReadyMode,
    SwitchToOfflineMode
}
