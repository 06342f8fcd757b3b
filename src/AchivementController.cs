/*
 * Keeps a static pointer to the last instance that woke, and every frame calls Check on each
 * achievement in its list, in list order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AchivementController : MonoBehaviour
{

    public static AchivementController inst;
    public List<AchivementSimple> achivements = new List<AchivementSimple>();

    void Awake()
    {
        inst = this;
    }

    void Update()
    {
        if (achivements.Count > 0)
        {
            foreach (AchivementSimple a in achivements)
            {
                a.Check();
            }
        }
    }
}
