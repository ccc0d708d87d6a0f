/// <summary>
/// Outcome of a record, numbered from 1, so zero has no named member.
/// </summary>
public enum RecordStatus
{
    Completed = 1,
    Warning = 2,
    Error = 3
}
