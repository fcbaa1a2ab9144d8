using System.Collections.Generic;

public static class UIConstants
{
    public static CurrentScene currentScene = CurrentScene.VillageScene;
    public static List<ReportData> _attackData = new List<ReportData>();
    public static List<ReportData> _defenseData = new List<ReportData>();
    public static bool isHD;
    // The suffix of the sprite sheets' names, and whether the large (2K) sheets are loaded instead.
    public static string sheetPostfix = string.Empty;
    public static bool load2KSheets;
}
