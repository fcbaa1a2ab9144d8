using System;

namespace libjingleCSharp.Source.talk_base.TalkEventArgs
{
    /// <summary>
    /// Event data of a network event with 2 values.
    /// </summary>
    public class GenericEventArgs2<T1, T2> : EventArgs
    {
        public T1 data1_;
        public T2 data2_;
    }
}
