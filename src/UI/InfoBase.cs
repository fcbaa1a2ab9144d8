/*
 * Builds a troop info screen from scratch: a root object with Name, Face and Level children. Each
 * child gets its widget and is filled from the troop id and level through UIFunctions.
 */
using UnityEngine;

/// <summary>
/// The info screen of a troop: its name, face and level.
/// </summary>
public class InfoBase : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite face;
    public UILabel levelLabel;

    public static void CreateTroopInfo(int id, int level, bool b)
    {
        GameObject infoObject = new GameObject("TroopInfo");
        InfoBase info = infoObject.AddComponent<InfoBase>();
        info.nameLabel = Part(infoObject, "Name").AddComponent<UILabel>();
        // The name is the text key Troop<id>_Name, looked up in the text table; a key the table
        // lacks shows as the key itself.
        info.nameLabel.text = UIFunctions.GetTextDataFromKey(UIFunctions.GetTroopName(id));
        info.face = Part(infoObject, "Face").AddComponent<UISprite>();
        UIFunctions.SetTroopFace(info.face, id);
        info.levelLabel = Part(infoObject, "Level").AddComponent<UILabel>();
        info.levelLabel.text = UIFunctions.GetTextDataFromKey("Level") + " " + level;
    }

    private static GameObject Part(GameObject parent, string name)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform);
        return part;
    }
}
