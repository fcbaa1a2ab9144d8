// Stand-in for Unity's Collider: only whether it takes touches and hits. Nothing collides.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
}
