using System.Collections.Generic;

namespace libjingleCSharp.Source.talk_base
{
    /// <summary>
    /// Carries network replies from the thread that raised them to the main thread, which takes them
    /// off in order.
    /// </summary>
    public static class Dispatcher
    {
        private static readonly Queue<object[]> queue = new Queue<object[]>();

        public static void BeginInvoke(object[] parameters)
        {
            lock (queue)
            {
                queue.Enqueue(parameters);
            }
        }

        public static bool TryTake(out object[] parameters)
        {
            lock (queue)
            {
                if (queue.Count == 0)
                {
                    parameters = null;
                    return false;
                }
                parameters = queue.Dequeue();
                return true;
            }
        }
    }
}
