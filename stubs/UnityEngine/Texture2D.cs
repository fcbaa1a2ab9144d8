// Stand-in for Unity's Texture2D: holds the size of an image; nothing is drawn. LoadImage reads the
// size from a PNG's header; other image data (such as JPEG) is not read.
namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        private static readonly byte[] pngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height)
        {
        }

        /// <summary>
        /// Takes the size of the PNG image in data (signature, then the IHDR chunk with big-endian
        /// width and height); returns false and keeps the size for data that is not a PNG.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24)
            {
                return false;
            }
            for (int i = 0; i < pngSignature.Length; i++)
            {
                if (data[i] != pngSignature[i])
                {
                    return false;
                }
            }
            if (data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R')
            {
                return false;
            }
            int pngWidth = ReadBigEndian(data, 16);
            int pngHeight = ReadBigEndian(data, 20);
            if (pngWidth <= 0 || pngHeight <= 0)
            {
                return false;
            }
            width = pngWidth;
            height = pngHeight;
            return true;
        }

        private static int ReadBigEndian(byte[] data, int offset)
        {
            return data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
        }
    }
}
