/// <summary>
/// A battle that happened since the player last logged in.
/// </summary>
public class RecentAttackData
{
    public ReportData report;

    public RecentAttackData(ReportData report)
    {
        this.report = report;
    }
}
