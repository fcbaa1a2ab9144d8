// Stand-in for NGUI's UILabel: a text widget with its font, size and style. Nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = string.Empty;
    public Font trueTypeFont;
    public int fontSize = 16;
    public FontStyle fontStyle = FontStyle.Normal;
}
