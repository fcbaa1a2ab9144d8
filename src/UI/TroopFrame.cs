using UnityEngine;

/// <summary>
/// One troop's frame in a list of troops: its face, name or cost, and info button.
/// </summary>
public class TroopFrame : MonoBehaviour
{
    public int id;
    public int Level;
    public UISprite face;
    public UISprite costIcon;
    public UILabel costlabel;
    public UIButton button;
}
