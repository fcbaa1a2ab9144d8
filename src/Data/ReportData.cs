using System;
using System.Collections.Generic;

/// <summary>
/// One battle report: opponent id and name, time (Unix seconds), wood, flour and hay taken, stars.
/// </summary>
public class ReportData
{
    public string opponentId;
    public string opponentName;
    public long time;
    public int[] resources = new int[3];
    public int stars;

    public bool initWithList(List<object> data)
    {
        if (data.Count < 7)
        {
            return false;
        }
        try
        {
            opponentId = data[0].ToString();
            opponentName = data[1].ToString();
            time = Convert.ToInt64(data[2]);
            for (int i = 0; i < 3; i++)
            {
                resources[i] = Convert.ToInt32(data[3 + i]);
            }
            stars = Convert.ToInt32(data[6]);
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
    }
}
