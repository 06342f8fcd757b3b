using System;

/// <summary>
/// The game's clock: the device time read once at start, advanced by the real time since start, so
/// timers cannot be skipped by changing the device clock.
/// </summary>
public class ServerTime
{
    private static ServerTime inst;
    public static ServerTime instance
    {
        get
        {
            if (inst == null)
            {
                inst = new ServerTime();
            }
            return inst;
        }
    }

    // Taken back to the start of the game, in case the first use comes later.
    private DateTime startTime = DateTime.Now.AddSeconds(-UnityEngine.Time.realtimeSinceStartup);

    public DateTime Time
    {
        get { return startTime.AddSeconds(UnityEngine.Time.realtimeSinceStartup); }
    }

    public bool CheckIfPassed(DateTime t)
    {
        return Time >= t;
    }

    public int GetRamaningTimeInSeconds(DateTime t)
    {
        if (CheckIfPassed(t))
        {
            return 0;
        }
        return (int)(t - Time).TotalSeconds;
    }
}
