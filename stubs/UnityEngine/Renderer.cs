// Stand-in for Unity's Renderer: only whether it is shown. Nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }
}
