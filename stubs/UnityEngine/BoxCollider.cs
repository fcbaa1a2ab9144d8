// Stand-in for Unity's BoxCollider.
namespace UnityEngine
{
    public sealed class BoxCollider : Collider
    {
    }
}
