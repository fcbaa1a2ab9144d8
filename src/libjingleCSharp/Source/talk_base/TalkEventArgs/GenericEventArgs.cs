using System;

namespace libjingleCSharp.Source.talk_base.TalkEventArgs
{
    /// <summary>
    /// Event data of a network event with 1 value.
    /// </summary>
    public class GenericEventArgs<T> : EventArgs
    {
        public T data_;

        public GenericEventArgs(T data)
        {
            data_ = data;
        }
    }

    /// <summary>
    /// Event data of a network event with 2 values.
    /// </summary>
    public class GenericEventArgs<T1, T2> : EventArgs
    {
        public T1 data1_;
        public T2 data2_;
    }

    /// <summary>
    /// Event data of a network event with 3 values.
    /// </summary>
    public class GenericEventArgs<T1, T2, T3> : EventArgs
    {
        public T1 data1_;
        public T2 data2_;
        public T3 data3_;
    }

    /// <summary>
    /// Event data of a network event with 4 values.
    /// </summary>
    public class GenericEventArgs<T1, T2, T3, T4> : EventArgs
    {
        public T1 data1_;
        public T2 data2_;
        public T3 data3_;
        public T4 data4_;
    }
}
