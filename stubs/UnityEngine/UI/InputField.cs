// Stand-in for Unity's UnityEngine.UI.InputField: a text entry of the uGUI kit. Nothing is drawn.
namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
    }
}
