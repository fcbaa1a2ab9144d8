// Stand-in for NGUI's UIButton: the names of the sprites it shows. Setting its normal sprite also
// shows it on the UISprite of the same object, as NGUI does.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public string disabledSprite;
    private string mNormalSprite;

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = value;
            }
        }
    }
}
