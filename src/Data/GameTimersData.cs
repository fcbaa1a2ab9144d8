/*
 * Stores the shield's end as an absolute UTC time, so the remaining seconds fall to zero, never
 * below, once that time has passed.
 */
using System;

public class GameTimersData
{
    public long lastLoginTime;
    public DateTime shieldEndTime = DateTime.UtcNow;

    public float getShieldSecondsRemaining()
    {
        double seconds = (shieldEndTime - DateTime.UtcNow).TotalSeconds;
        return seconds > 0 ? (float)seconds : 0f;
    }
}
