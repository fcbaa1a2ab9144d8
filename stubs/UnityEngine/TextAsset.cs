// Stand-in for Unity's TextAsset: a data file from Resources.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] bytes { get; }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }
    }
}
