// Stand-in for Unity's TextureFormat (the values Unity gives these members).
namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
        ARGB32 = 5
    }
}
