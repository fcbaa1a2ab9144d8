// Stand-in for Unity's Coroutine: an IEnumerator stepped once a frame, waiting on what it yields.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        private readonly IEnumerator routine;
        internal readonly string methodName;
        private object waitingOn;
        private double resumeAt;
        internal bool done;

        internal Coroutine(IEnumerator routine, string methodName)
        {
            this.routine = routine;
            this.methodName = methodName;
        }

        /// <summary>Runs to the next yield once what it waits on is ready; false once finished.</summary>
        internal bool Step()
        {
            if (waitingOn is WaitForSeconds && Time.exactTime < resumeAt
                || waitingOn is CustomYieldInstruction custom && custom.keepWaiting
                || waitingOn is Coroutine inner && !inner.done)
            {
                return true;
            }
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                done = true;
                return false;
            }
            waitingOn = routine.Current;
            if (waitingOn is WaitForSeconds wait)
            {
                resumeAt = Time.exactTime + wait.seconds;
            }
            return true;
        }
    }
}
