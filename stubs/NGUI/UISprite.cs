// Stand-in for NGUI's UISprite: a widget showing a sprite of an atlas by name. Nothing is drawn.

public class UISprite : UIWidget
{
    private string mSpriteName;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }
}
