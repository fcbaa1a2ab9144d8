/// <summary>
/// Sync calls are queued and sent one at a time; Async and Extra calls start at once.
/// </summary>
public enum ServerCallType
{
    Sync,
    Async,
    Extra
}
