/*
 * Parses the week's gift string all or nothing.
 */
using System.Collections.Generic;

/// <summary>
/// The week's gift table, sent as "amount,type" for each day, days separated by ';'.
/// </summary>
public class WeeklyGiftData
{
    public List<UserGiftData> gifts = new List<UserGiftData>();

    public bool initWithData(string data)
    {
        if (string.IsNullOrEmpty(data))
        {
            return false;
        }
        // Days are collected in a local list, so a bad day returns false and leaves gifts as it
        // was. "50,1;100,2" gives (50, day 0, type 1) and (100, day 1, type 2), while a trailing
        // ';' yields an empty day and the whole string fails.
        var days = new List<UserGiftData>();
        foreach (string day in data.Split(';'))
        {
            string[] fields = day.Split(',');
            int amount, type;
            if (fields.Length != 2 || !int.TryParse(fields[0], out amount) || !int.TryParse(fields[1], out type))
            {
                return false;
            }
            days.Add(new UserGiftData(amount, days.Count, type));
        }
        gifts = days;
        return true;
    }
}
