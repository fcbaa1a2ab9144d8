// Stand-in for Unity's Texture: an image's size. Nothing is drawn.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; protected set; }

        public virtual int height { get; protected set; }
    }
}
