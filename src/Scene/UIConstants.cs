/*
 * Static state kept across scenes: the current scene, and the attack and defence reports.
 */
using System.Collections.Generic;

public static class UIConstants
{
    public static CurrentScene currentScene = CurrentScene.VillageScene;
    public static List<ReportData> _attackData = new List<ReportData>();
    public static List<ReportData> _defenseData = new List<ReportData>();
}
