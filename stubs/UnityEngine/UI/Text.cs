// Stand-in for Unity's UnityEngine.UI.Text: a text widget of the uGUI kit. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public virtual string text { get; set; } = string.Empty;
    }
}
