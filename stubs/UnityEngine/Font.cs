// Stand-in for Unity's Font: a blank placeholder named after its file.
namespace UnityEngine
{
    public sealed class Font : Object
    {
    }
}
