/*
 * Counts clicks within a sliding one-second window. CountClicksPerSecond logs the current
 * ServerTime for each click. Update then drops logs more than 1000 ms old, stores the remaining
 * count in clickPersecond, and raises maxClickPersecond when that count is higher. Awake publishes
 * the instance through inst.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClickController : MonoBehaviour
{
    [SerializeField] public int clickPersecond = 0;
    [SerializeField] public int maxClickPersecond = 0;
    public static ClickController inst = null;
    public List<DateTime> clicksTime = new List<DateTime>();

    private void Awake()
    {
        inst = this;
    }

    public void CountClicksPerSecond()
    {
        clicksTime.Add(ServerTime.instance.Time);
    }

    void Update()
    {
        if (clicksTime.Count > 0)
        {
            DateTime now = ServerTime.instance.Time;

            // Walks backwards so that removing an item does not shift the indexes still to be
            // visited; e.g. logs 1200, 500 and 100 ms old leave a count of 2.
            for (int i = clicksTime.Count - 1; i >= 0; i--)
            {
                TimeSpan timeSpan = now.Subtract(clicksTime[i]);
                var ms = timeSpan.TotalMilliseconds;
                if (ms > 1000)
                {
                    clicksTime.Remove(clicksTime[i]);

                }
            }

        }

        clickPersecond = clicksTime.Count;

        if (maxClickPersecond < clickPersecond)
        {
            maxClickPersecond = clickPersecond;
        }
    }
}
