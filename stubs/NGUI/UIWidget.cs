// Stand-in for NGUI's UIWidget: the base of drawn widgets. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}
