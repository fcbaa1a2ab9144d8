using System;

namespace libjingleCSharp.Source.talk_base.TalkEventArgs
{
    /// <summary>
    /// Event data of a network event with 1 value.
    /// </summary>
    public class GenericEventArgs1<T> : EventArgs
    {
        public T data_;

        public GenericEventArgs1(T data)
        {
            data_ = data;
        }
    }
}
