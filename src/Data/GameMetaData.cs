/*
 * Turns server reports into the player's recent battles. getRecentAttacks and getRecentDefenses
 * both pass their list to Since, which keeps, in list order, only the reports strictly later than
 * lastLoginTime. For example, with lastLoginTime 1000 and report times 900, 1000 and 1200, only
 * the 1200 report is kept. The comparison is made on the raw numbers, so both values must use the
 * same unit.
 */
using System.Collections.Generic;

/// <summary>
/// Reports, gifts, campaign chapters and attackable villages that come with the player's data.
/// </summary>
public class GameMetaData
{
    public List<ReportData> attackReport = new List<ReportData>();
    public List<ReportData> defenseReport = new List<ReportData>();
    public List<MultiPlayerMapIdData> MultiPlayerMapData = new List<MultiPlayerMapIdData>();
    public UserGiftData myCurrentGift;
    public List<SinglePlayerChapterData> singlePlayerChapters;

    public List<RecentAttackData> getRecentAttacks(long lastLoginTime)
    {
        return Since(attackReport, lastLoginTime);
    }

    public List<RecentAttackData> getRecentDefenses(long lastLoginTime)
    {
        return Since(defenseReport, lastLoginTime);
    }

    private static List<RecentAttackData> Since(List<ReportData> reports, long lastLoginTime)
    {
        var recent = new List<RecentAttackData>();
        foreach (ReportData report in reports)
        {
            if (report.time > lastLoginTime)
            {
                recent.Add(new RecentAttackData(report));
            }
        }
        return recent;
    }
}
