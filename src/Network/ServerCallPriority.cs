/// <summary>
/// The order of queued sync calls: Normal calls are sent before Low calls.
/// </summary>
public enum ServerCallPriority
{
    Low,
    Normal
}
