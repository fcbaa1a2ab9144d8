using System.Collections.Generic;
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
}
