// Stand-in for Unity's Texture2D: holds the size of an image; nothing is drawn.
namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
