using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Shared helpers of the screens.
/// </summary>
public static class UIFunctions
{
    private static Dictionary<string, object> textData;

    /// <summary>
    /// The text shown for a key, from the text table; the key itself when the table lacks it.
    /// </summary>
    public static string GetTextDataFromKey(string key)
    {
        if (textData == null)
        {
            textData = Resources.Load<TextAsset>("Data/TextData").text.DictionaryFromJson();
        }
        object text;
        return textData.TryGetValue(key, out text) ? (string)text : key;
    }

    /// <summary>The text key of the building's name.</summary>
    public static string GetBuildingName(int buildingId)
    {
        return "Building" + buildingId + "_Name";
    }

    public static string GetBuildingDescription(int buildingId)
    {
        return GetTextDataFromKey("Building" + buildingId + "_Description");
    }

    /// <summary>
    /// Shows the building's art at the given level (from 0) on the sprite.
    /// </summary>
    public static void DisplayBuildingImage(UI2DSprite sprite, int buildingId, int level, bool b1, bool b2, bool b3, bool b4)
    {
        sprite.sprite2D = Resources.Load<Sprite>("Art/Building" + buildingId + "_" + level);
    }

    /// <summary>The number with commas between thousands: 12500 gives "12,500".</summary>
    public static string GetStringWithComma(int value)
    {
        return value.ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>The text key of the troop's name.</summary>
    public static string GetTroopName(int id)
    {
        return "Troop" + id + "_Name";
    }

    public static void SetTroopFace(UISprite face, int id)
    {
        face.spriteName = "Troop" + id;
    }

    /// <summary>
    /// Greys the sprites of the object and its children, or gives them back their colour.
    /// </summary>
    public static void SetSpriteToGray(GameObject go, bool gray)
    {
        foreach (UISprite sprite in go.GetComponentsInChildren<UISprite>(true))
        {
            sprite.color = gray ? Color.gray : Color.white;
        }
    }
}
