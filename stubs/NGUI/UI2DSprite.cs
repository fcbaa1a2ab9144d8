// Stand-in for NGUI's UI2DSprite: a widget showing a Unity sprite. Nothing is drawn.
using UnityEngine;

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D { get; set; }
}
