using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's tables. In the building table each row starts with the unit id and the level; the rows
/// of one building, in level order, sit at index unit id + 2.
/// </summary>
public static class Constant
{
    public static List<List<List<string>>> CSVBuildingData = LoadTable("Data/BuildingData", 2);

    // The decoration table, laid out as the building table: a decoration's rows sit at its id - 100.
    public static List<List<List<string>>> CSVDecorationData = LoadTable("Data/DecorationData", -100);

    // The share of a storage's or a generator's stock that an attacker can take, and the storage loot
    // of one resource above which the loot is limited.
    public const float LOOT_FACTOR_FOR_RESOURCE_STORAGES = 0.2f;
    public const float LOOT_FACTOR_FOR_RESOURCE_GENERATORS = 0.5f;
    public const int LOOT_LIMIT_FOR_STORAGES = 100000;

    /// <summary>
    /// The sprites of a sprite sheet (the images in Art/Sheet&lt;id&gt;, in name order).
    /// </summary>
    public static Sprite[] GetSpriteSheet(int sheetId)
    {
        return Resources.LoadAll<Sprite>("Art/Sheet" + sheetId);
    }

    private static List<List<List<string>>> LoadTable(string path, int offset)
    {
        var table = new List<List<List<string>>>();
        foreach (string line in Resources.Load<TextAsset>(path).text.Split('\n'))
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            List<string> row = new List<string>(line.TrimEnd('\r').Split(','));
            int index = Convert.ToInt32(row[0]) + offset;
            while (table.Count <= index)
            {
                table.Add(new List<List<string>>());
            }
            table[index].Add(row);
        }
        return table;
    }
}
