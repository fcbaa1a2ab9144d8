// Stand-in for Unity's SpriteRenderer: the sprite it shows. Nothing is drawn.
namespace UnityEngine
{
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }
}
