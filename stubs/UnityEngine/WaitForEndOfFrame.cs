// Stand-in for Unity's WaitForEndOfFrame: a coroutine resumes at the end of a frame.
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
