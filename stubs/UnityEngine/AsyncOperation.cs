// Stand-in for Unity's AsyncOperation: nothing is loaded asynchronously here.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
    }
}
