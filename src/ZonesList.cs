/*
 * Owns the list of zones and the monster currently on screen. Start builds one ModelZone per level
 * from the parallel zonesHp and zonesGold string tables, restores the zone index and monster count
 * saved in User, then asks the current zone for its next monster. LoadMonstor swaps in a new
 * monster object at a random open spot and points the camera at it, while the static currentModel
 * takes damage through SetDamage. Changes of ZoneIndex refresh WiewLevels, and on boss zones
 * Update runs a 30-second countdown that calls the zone's PassNextMonstor(false) when it runs out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using UnityEngine.UI.Extensions;

public class ZonesList : MonoBehaviour
{

    /// <summary>
    /// Static so the static SetDamage can reach the monster being fought; LoadMonstor replaces
    /// both.
    /// </summary>
    public static ModelMonstor currentModel;
    public static Monstor currentMonstor;

    /// <summary>
    /// Set by the first ZonesList to wake; later copies disable themselves.
    /// </summary>
    public static ZonesList instance;

    public ToggleOfHeathyMan autoProgressToogle;

    /// <summary>
    /// Seconds left on the boss countdown shown in timerText; Update resets it to 30 after it
    /// expires and on every frame spent in a non-boss zone, so each boss zone starts from a full
    /// count.
    /// </summary>
    public float timer = 30f;

    int zoneIndex;
    public int ZoneIndex {
        get { return zoneIndex; }
        // Negative values clamp to 0, as when LoadPriveousZone steps back from zone 0; there is no
        // upper clamp, so callers keep the value below zones.Count. Every set, including a clamped
        // one, refreshes WiewLevels.
        private set {
            if (value < 0)
                zoneIndex = 0;
            else
                zoneIndex = value;

            WiewLevels.instance.SetValues();
        }
    }

    public bool autoProgress = false;

    public Monstor firstMonstor;
    public Monstor secendMonstor;
    public TextPic timerText;

    public bool AutoProgress {
        get {
            return autoProgress;
        }
        // Writing the flag also moves the toggle, so the two stay in step whichever side changes.
        set {
            autoProgress = value;
            autoProgressToogle.IsOn = value;
        }
    }

    public void UpdateAutoProgressFromToggle() {
        // Reads the toggle back into the flag; the setter then writes the same value to the
        // toggle.
        AutoProgress = autoProgressToogle.IsOn;
    }

    public List<ModelZone> zones = new List<ModelZone>();

    public int ZonesAmount {
        get {
            return zones.Count;
        }
    }

    /// <summary>
    /// One hit-point string per level, at index level minus 1, in plain or E-notation form. Its
    /// length sets how many zones are built.
    /// </summary>
    public string[] zonesHp = new string[] {
        "10", "26", "45", "68", "978", "140", "199", "285", "414", "6064", "901", "1351", "2044", "3111", "4.76E+04", "7312", "1.13E+04", "1.74E+04", "2.69E+04", "4.15E+05", "6.43E+04", "9.95E+04", "1.54E+05", "2.39E+05", "3.70E+06", "5.73E+05", "8.89E+05", "1.38E+06", "2.14E+06", "3.31E+07", "5.13E+06", "7.95E+06", "1.23E+07",
        "1.91E+07", "2.96E+08", "4.59E+07", "7.11E+07", "1.10E+08", "1.71E+08", "2.65E+09", "4.11E+08", "6.36E+08", "9.86E+08", "1.53E+09", "2.37E+10", "3.67E+09", "5.69E+09", "8.82E+09", "1.37E+10", "2.12E+11", "3.29E+10", "5.09E+10", "7.89E+10", "1.22E+11",
        "1.90E+12", "2.94E+11", "4.56E+11", "7.06E+11", "1.10E+12", "1.70E+13", "2.63E+12", "4.08E+12", "6.32E+12", "9.79E+12", "1.52E+14", "2.35E+13", "3.65E+13", "5.65E+13", "8.76E+13", "1.36E+15", "2.11E+14", "3.26E+14", "5.06E+14", "7.84E+14",
        "1.22E+16", "1.88E+15", "2.92E+15", "4.52E+15", "7.01E+15", "1.09E+17", "1.69E+16", "2.61E+16", "4.05E+16", "6.27E+16", "9.72E+17", "1.51E+17", "2.34E+17", "3.62E+17", "5.61E+17", "8.70E+18", "1.35E+18", "2.09E+18", "3.24E+18", "5.02E+18",
        "7.78E+19", "1.21E+19", "1.87E+19", "2.90E+19", "4.49E+19", "6.96E+20", "1.08E+20", "1.67E+20", "2.59E+20", "4.02E+20", "6.23E+21", "9.66E+20", "1.50E+21", "2.32E+21", "3.60E+21", "5.57E+22", "8.64E+21", "1.34E+22", "2.08E+22", "3.22E+22",
        "4.99E+23", "7.73E+22", "1.20E+23", "1.86E+23", "2.88E+23", "4.46E+24", "6.92E+23", "1.07E+24", "1.66E+24", "2.58E+24", "3.99E+25", "6.19E+24", "9.59E+24", "1.49E+25", "2.30E+25", "3.57E+26", "5.54E+25", "8.58E+25", "1.33E+26", "2.06E+26",
        "3.20E+27", "4.95E+26", "7.68E+26", "1.19E+27", "1.84E+27", "2.86E+28", "3.27E+27", "3.75E+27", "4.29E+27", "4.91E+27", "5.63E+28", "6.44E+27", "7.38E+27", "8.44E+27", "9.67E+27", "1.11E+29", "1.27E+28", "1.45E+28", "1.66E+28", "1.90E+28",
        "2.18E+29", "2.50E+28", "2.86E+28", "3.27E+28", "3.75E+28", "4.29E+29", "4.91E+28", "5.62E+28", "6.44E+28", "7.37E+28", "8.44E+29", "9.66E+28", "1.11E+29", "1.27E+29", "1.45E+29", "1.66E+30", "1.90E+29", "2.18E+29", "2.49E+29", "2.85E+29",
        "3.27E+30", "3.74E+29", "4.29E+29", "4.91E+29", "5.62E+29", "6.43E+30", "7.36E+29", "8.43E+29", "9.66E+29", "1.11E+30", "1.27E+31", "1.45E+30", "1.66E+30", "1.90E+30", "2.18E+30", "2.49E+31", "2.85E+30", "3.27E+30", "3.74E+30", "4.28E+30",
        "4.90E+31", "5.61E+30", "6.43E+30", "7.36E+30", "8.43E+30", "9.65E+31", "1.11E+31", "1.27E+31", "1.45E+31", "1.66E+31", "1.90E+32", "2.17E+31", "2.49E+31", "2.85E+31", "3.26E+31", "3.74E+32", "4.28E+31", "4.90E+31", "5.61E+31", "6.42E+31",
        "7.35E+32", "8.42E+31", "9.64E+31", "1.10E+32", "1.26E+32", "1.45E+33", "1.66E+32", "1.90E+32", "2.17E+32", "2.49E+32", "2.85E+33", "3.26E+32", "3.73E+32", "4.28E+32", "4.90E+32", "5.61E+33", "6.42E+32", "7.35E+32", "8.41E+32", "9.63E+32",
        "1.10E+34", "1.26E+33", "1.45E+33", "1.66E+33", "1.90E+33", "2.17E+34", "2.49E+33", "2.85E+33", "3.26E+33", "3.73E+33", "4.27E+34", "4.89E+33", "5.60E+33", "6.41E+33", "7.34E+33", "8.41E+34", "9.63E+33", "1.10E+34", "1.26E+34", "1.45E+34",
        "1.66E+35", "1.90E+34", "2.17E+34", "2.48E+34", "2.84E+34", "3.26E+35", "3.73E+34", "4.27E+34", "4.89E+34", "5.60E+34", "6.41E+35", "7.34E+34", "8.40E+34", "9.62E+34", "1.10E+35", "1.26E+36", "1.44E+35", "1.65E+35", "1.89E+35", "2.17E+35",
        "2.48E+36", "2.84E+35", "3.25E+35", "3.73E+35", "4.27E+35", "4.89E+36", "5.59E+35", "6.40E+35", "7.33E+35", "8.40E+35", "9.61E+36", "1.10E+36", "1.26E+36", "1.44E+36", "1.65E+36", "1.89E+37", "2.17E+36", "2.48E+36", "2.84E+36", "3.25E+36",
        "3.72E+37", "4.26E+36", "4.88E+36", "5.59E+36", "6.40E+36", "7.33E+37", "8.39E+36", "9.61E+36", "1.10E+37", "1.26E+37", "1.44E+38", "1.65E+37", "1.89E+37", "2.17E+37", "2.48E+37", "2.84E+38", "3.25E+37", "3.72E+37", "4.26E+37", "4.88E+37",
        "5.59E+38", "6.40E+37", "7.32E+37", "8.39E+37", "9.60E+37", "1.10E+39", "1.26E+38", "1.44E+38", "1.65E+38", "1.89E+38", "2.16E+39", "2.48E+38", "2.84E+38", "3.25E+38", "3.72E+38", "4.26E+39", "4.88E+38", "5.58E+38", "6.39E+38", "7.32E+38",
        "8.38E+39", "9.59E+38", "1.10E+39", "1.26E+39", "1.44E+39", "1.65E+40", "1.89E+39", "2.16E+39", "2.48E+39", "2.83E+39", "3.25E+40", "3.72E+39", "4.25E+39", "4.87E+39", "5.58E+39", "6.39E+40", "7.31E+39", "8.37E+39", "9.59E+39", "1.10E+40",
        "1.26E+41", "1.44E+40", "1.65E+40", "1.89E+40", "2.16E+40", "2.47E+41", "2.83E+40", "3.24E+40", "3.71E+40", "4.25E+40", "4.87E+41", "5.57E+40", "6.38E+40", "7.31E+40", "8.37E+40", "9.58E+41", "1.10E+41", "1.26E+41", "1.44E+41", "1.65E+41",
        "1.89E+42", "2.16E+41", "2.47E+41", "2.83E+41", "3.24E+41", "3.71E+42", "4.25E+41", "4.86E+41", "5.57E+41", "6.38E+41", "7.30E+42", "8.36E+41", "9.57E+41", "1.10E+42", "1.26E+42", "1.44E+43", "1.65E+42", "1.88E+42", "2.16E+42", "2.47E+42",
        "2.83E+43", "3.24E+42", "3.71E+42", "4.25E+42", "4.86E+42", "5.57E+43", "6.37E+42", "7.30E+42", "8.36E+42", "9.57E+42", "1.10E+44", "1.25E+43", "1.44E+43", "1.64E+43", "1.88E+43", "2.16E+44", "2.47E+43", "2.83E+43", "3.24E+43", "3.71E+43",
        "4.24E+44", "4.86E+43", "5.56E+43", "6.37E+43", "7.29E+43", "8.35E+44", "9.56E+43", "1.10E+44", "1.25E+44", "1.44E+44", "1.64E+45", "1.88E+44", "2.15E+44", "2.47E+44", "2.82E+44", "3.23E+45", "3.70E+44", "4.24E+44", "4.85E+44", "5.56E+44",
        "6.36E+45", "7.29E+44", "8.34E+44", "9.55E+44", "1.09E+45", "1.25E+46", "1.43E+45", "1.64E+45", "1.88E+45", "2.15E+45", "2.47E+46", "2.82E+45", "3.23E+45", "3.70E+45", "4.24E+45", "4.85E+46", "5.55E+45", "6.36E+45", "7.28E+45", "8.34E+45",
        "9.55E+46", "1.09E+46", "1.25E+46", "1.43E+46", "1.64E+46", "1.88E+47", "2.15E+46", "2.46E+46", "2.82E+46", "3.23E+46", "3.70E+47", "4.23E+46", "4.85E+46", "5.55E+46", "6.36E+46", "7.28E+47", "8.33E+46", "9.54E+46", "1.09E+47", "1.25E+47",
        "1.43E+48", "1.64E+47", "1.88E+47", "2.15E+47", "2.46E+47", "2.82E+48", "3.23E+47", "3.70E+47", "4.23E+47", "4.84E+47", "5.55E+48", "6.35E+47", "7.27E+47", "8.33E+47", "9.53E+47", "1.09E+49", "1.25E+48", "1.43E+48", "1.64E+48", "1.88E+48",
        "2.15E+49", "2.46E+48", "2.82E+48", "3.23E+48", "3.69E+48", "4.23E+49", "4.86E+48", "5.59E+48", "6.43E+48", "7.39E+48", "8.50E+49"
    };
    /// <summary>
    /// Gold per level, read with the same index as zonesHp, so it needs at least as many entries.
    /// </summary>
    public string[] zonesGold = new string[] {
        "1", "2", "3", "5", "66", "10", "14", "19", "28", "405", "61", "91", "137", "208", "3174", "488", "751", "1159", "1790", "2.77E+04", "8073", "12910", "20648", "33028", "2.47E+05", "3.82E+04", "5.93E+04", "9.18E+04", "1.42E+05",
        "2.21E+06", "3.42E+05", "5.30E+05", "8.21E+05","1.27E+06", "1.97E+07", "3.06E+06", "4.74E+06", "7.35E+06", "1.14E+07", "1.77E+08", "2.74E+07", "4.24E+07", "6.57E+07", "1.02E+08", "1.58E+09", "2.45E+08", "3.80E+08", "5.88E+08",
        "9.12E+09", "1.41E+10", "2.19E+09", "3.40E+09", "5.26E+09", "8.16E+09", "1.26E+11", "1.96E+10", "3.04E+10", "4.71E+10", "7.30E+10", "1.13E+12", "1.75E+11", "2.72E+11", "4.21E+11", "6.53E+11", "1.01E+13", "1.57E+12", "2.43E+12", "3.77E+12",
        "5.84E+12", "9.05E+13", "1.40E+13", "2.18E+13", "3.37E+13", "5.23E+13", "8.10E+14", "1.29E+14", "2.04E+14", "3.25E+14", "5.16E+14", "8.20E+15", "1.30E+15", "2.07E+15", "3.29E+15", "5.22E+15", "8.30E+16", "1.32E+16", "2.10E+16", "3.33E+16",
        "5.29E+16", "8.40E+16", "1.34E+17", "2.12E+17", "3.37E+17", "5.35E+17", "8.50E+18", "1.35E+18", "2.15E+18", "3.41E+18", "5.42E+18", "8.61E+19", "1.37E+19", "2.17E+19", "3.45E+19", "5.48E+19", "8.71E+20", "1.38E+20", "2.20E+20", "3.49E+20",
        "5.55E+20", "8.82E+21", "1.40E+21", "2.23E+21", "3.54E+21", "5.62E+21", "8.93E+22", "1.42E+22", "2.25E+22", "3.58E+22", "5.69E+22", "8.92E+23", "1.38E+23", "2.14E+23", "3.32E+23", "5.15E+23", "7.98E+24", "1.24E+24", "1.92E+24", "2.97E+24",
        "4.61E+24", "7.14E+25", "1.11E+25", "1.72E+25", "2.66E+25", "4.12E+25", "6.39E+26", "9.90E+25", "1.54E+26", "2.38E+26", "3.69E+26", "5.72E+27", "6.55E+26", "7.50E+26", "8.58E+26", "9.83E+26", "1.13E+28", "1.29E+27", "1.48E+27", "1.69E+27",
        "1.93E+27", "2.21E+28", "2.54E+27", "2.90E+27", "3.32E+27", "3.81E+27", "4.36E+28", "4.99E+27", "5.71E+27", "6.54E+27", "7.49E+27", "8.58E+28", "9.82E+27", "1.12E+28", "1.29E+28", "1.47E+28", "1.69E+29", "1.93E+28", "2.21E+28", "2.53E+28",
        "2.90E+28", "3.32E+29", "3.80E+28", "4.35E+28", "4.99E+28", "5.71E+28", "6.54E+29", "7.48E+28", "8.57E+28", "9.81E+28", "1.12E+29", "1.29E+30", "1.47E+29", "1.69E+29", "1.93E+29", "2.21E+29", "2.53E+30", "2.90E+29", "3.32E+29", "3.80E+29",
        "4.35E+29", "4.98E+30", "5.70E+29", "6.53E+29", "7.48E+29", "8.56E+29", "9.81E+30", "1.12E+30", "1.29E+30", "1.47E+30", "1.69E+30", "1.93E+31", "2.21E+30", "2.53E+30", "2.90E+30", "3.32E+30", "3.80E+31", "4.35E+30", "4.98E+30", "5.70E+30",
        "6.53E+30", "7.47E+31", "8.56E+30", "9.80E+30", "1.12E+31", "1.29E+31", "1.47E+32", "1.68E+31", "1.93E+31", "2.21E+31", "2.53E+31", "2.90E+32", "3.31E+31", "3.80E+31", "4.35E+31", "4.98E+31", "5.70E+32", "6.52E+31", "7.47E+31", "8.55E+31",
        "9.79E+31", "1.12E+33", "1.28E+32", "1.47E+32", "1.68E+32", "1.93E+32", "2.21E+33", "2.53E+32", "2.89E+32", "3.31E+32", "3.79E+32", "4.34E+33", "4.97E+32", "5.69E+32", "6.52E+32", "7.46E+32", "8.55E+33", "9.78E+32", "1.12E+33", "1.28E+33",
        "1.47E+33", "1.68E+34", "1.93E+33", "2.21E+33", "2.52E+33", "2.89E+33", "3.31E+34", "3.79E+33", "4.34E+33", "4.97E+33", "5.69E+33", "6.51E+34", "7.46E+33", "8.54E+33", "9.78E+33", "1.12E+34", "1.28E+35", "1.47E+34", "1.68E+34", "1.92E+34",
        "2.20E+34", "2.52E+35", "2.89E+34", "3.31E+34", "3.79E+34", "4.34E+34", "4.97E+35", "5.68E+34", "6.51E+34", "7.45E+34", "8.53E+34", "9.77E+35", "1.12E+35", "1.28E+35", "1.47E+35", "1.68E+35", "1.92E+36", "2.20E+35", "2.52E+35", "2.89E+35",
        "3.31E+35", "3.78E+36", "4.33E+35", "4.96E+35", "5.68E+35", "6.50E+35", "7.45E+36", "8.53E+35", "9.76E+35", "1.12E+36", "1.28E+36", "1.47E+37", "1.68E+36", "1.92E+36", "2.20E+36", "2.52E+36", "2.88E+37", "3.30E+36", "3.78E+36", "4.33E+36",
        "4.96E+36", "5.68E+37", "6.50E+36", "7.44E+36", "8.52E+36", "9.76E+36", "1.12E+38", "1.28E+37", "1.47E+37", "1.68E+37", "1.92E+37", "2.20E+38", "2.52E+37", "2.88E+37", "3.30E+37", "3.78E+37", "4.33E+38", "4.95E+37", "5.67E+37", "6.50E+37",
        "7.44E+37", "8.52E+38", "9.75E+37", "1.12E+38", "1.28E+38", "1.46E+38", "1.68E+39", "1.92E+38", "2.20E+38", "2.52E+38", "2.88E+38", "3.30E+39", "3.78E+38", "4.32E+38", "4.95E+38", "5.67E+38", "6.49E+39", "7.43E+38", "8.51E+38", "9.74E+38",
        "1.12E+39", "1.28E+40", "1.46E+39", "1.68E+39", "1.92E+39", "2.20E+39", "2.51E+40", "2.88E+39", "3.30E+39", "3.77E+39", "4.32E+39", "4.95E+40", "5.66E+39", "6.49E+39", "7.43E+39", "8.50E+39", "9.74E+40", "1.12E+40", "1.28E+40", "1.46E+40",
        "1.67E+40", "1.92E+41", "2.19E+40", "2.51E+40", "2.88E+40", "3.29E+40", "3.77E+41", "4.32E+40", "4.94E+40", "5.66E+40", "6.48E+40", "7.42E+41", "8.50E+40", "9.73E+40", "1.11E+41", "1.28E+41", "1.46E+42", "1.67E+41", "1.92E+41", "2.19E+41",
        "2.51E+41", "2.87E+42", "3.29E+41", "3.77E+41", "4.31E+41", "4.94E+41", "5.66E+42", "6.48E+41", "7.42E+41", "8.49E+41", "9.72E+41", "1.11E+43", "1.28E+42", "1.46E+42", "1.67E+42", "1.91E+42", "2.19E+43", "2.51E+42", "2.87E+42", "3.29E+42",
        "3.77E+42", "4.31E+43", "4.94E+42", "5.65E+42", "6.47E+42", "7.41E+42", "8.49E+43", "9.72E+42", "1.11E+43", "1.27E+43", "1.46E+43", "1.67E+44", "1.91E+43", "2.19E+43", "2.51E+43", "2.87E+43", "3.29E+44", "3.76E+43", "4.31E+43", "4.93E+43",
        "5.65E+43", "6.47E+44", "7.41E+43", "8.48E+43", "9.71E+43", "1.11E+44", "1.27E+45", "1.46E+44", "1.67E+44", "1.91E+44", "2.19E+44", "2.51E+45", "2.87E+44", "3.28E+44", "3.76E+44", "4.31E+44", "4.93E+45", "5.64E+44", "6.46E+44", "7.40E+44",
        "8.47E+44", "9.70E+45", "1.11E+45", "1.27E+45", "1.46E+45", "1.67E+45", "1.91E+46", "2.19E+45", "2.50E+45", "2.87E+45", "3.28E+45", "3.76E+46", "4.30E+45", "4.93E+45", "5.64E+45", "6.46E+45", "7.40E+46", "8.47E+45", "9.70E+45", "1.11E+46",
        "1.27E+46", "1.46E+47", "1.67E+46", "1.91E+46", "2.19E+46", "2.50E+46", "2.86E+47", "3.28E+46", "3.76E+46", "4.30E+46", "4.92E+46", "5.64E+47", "6.45E+46", "7.39E+46", "8.46E+46", "9.69E+46", "1.11E+48", "1.27E+47", "1.45E+47", "1.67E+47",
        "1.91E+47", "2.18E+48", "2.50E+47", "2.86E+47", "3.28E+47", "3.75E+47", "4.30E+48", "4.92E+47", "5.63E+47", "6.45E+47", "7.38E+47", "8.46E+48", "9.72E+47", "1.12E+48", "1.29E+48", "1.48E+48", "1.70E+49"
    };

    public TextAsset csvZones;
    /// <summary>
    /// Passed unchanged to every ModelZone built below.
    /// </summary>
    public List<Monstor> testList;

    /// <summary>
    /// A second ZonesList in the scene disables itself, so only the first runs Start and Update and
    /// serves as instance.
    /// </summary>
    private void Awake() {
        if (instance == null) {
            instance = this;
        } else {
            enabled = false;
        }
    }

    void Start() {
        // Init must come first: it fills zones and sets ZoneIndex, which LoadNextMonstor indexes.
        Init();

        LoadNextMonstor();

        // Self-assignment runs the setter, pushing the serialized autoProgress value into the
        // toggle.
        AutoProgress = AutoProgress;
    }

    void Init() {
        GetZonesFromCSVString();

        // Level 1 is opened on every start, so GetLastOppenedZone always finds at least one opened
        // zone.
        zones[0].isOpened = true;

        // The saved zone must be below zones.Count, since the next line indexes zones with it.
        ZoneIndex = User.instance.MaxZone;

        zones[ZoneIndex].monstorCount = User.instance.MaxMonstor;
        // Boss zones restart their count at 0; other zones step the saved count back by one, so a
        // saved 4 becomes 3 and a saved 0 stays 0.
        if (zones[ZoneIndex].bossLevel)
            zones[ZoneIndex].monstorCount = 0;
        else if (zones[ZoneIndex].monstorCount > 0)
            zones[ZoneIndex].monstorCount--;

        // This reload is followed by LoadNextMonstor in Start.
        ReloadCurrent();
    }

    /// <summary>
    /// The level counts from 1. Every fifth level is a boss level, so levels 5, 10 and 15
    /// are bosses. The method appends to zones, so calling it a second time duplicates every zone.
    /// It reads instance.testList, so Awake must have set instance first.
    /// </summary>
    public List<ModelZone> GetZonesFromCSVString() {
        // Builds levels 1 to zonesHp.Length; level 12 reads index 11 of both tables and is named
        // zone12, and every zone gets the Forest location.
        for (int level = 1; level < zonesHp.Length + 1; level++) {
            // Each table string goes through CSVParser to plain digits before BigInt.Create parses
            // it.
            BigInteger hp = BigInt.Create(CSVParser.EStringToBigIntergerString(zonesHp[level - 1]));
            BigInteger gold = BigInt.Create(CSVParser.EStringToBigIntergerString(zonesGold[level - 1]));
            zones.Add(new ModelZone("zone" + level, level, hp, new Reward(gold), level % 5 == 0, instance.testList, ModelZone.Locations.Forest));
        }
        return zones;
    }

    /// <summary>
    /// Static, so damage can be dealt without a ZonesList reference; it is dropped while no model
    /// is loaded.
    /// </summary>
    public static void SetDamage(BigInteger demage, Demage demageType) {

        if (currentModel != null) {
            currentModel.SetDamage(demage, demageType);
        }
    }

    /// <summary>
    /// Advances the current zone, then saves progress when it passes the stored maximum: with
    /// MaxZone 3 and MaxMonstor 5, reaching count 6 in zone 3 saves 6, while any count in zone 4
    /// saves zone 4 with its count. Lower zones never reduce the saved values.
    /// </summary>
    public void LoadNextMonstor() {

        zones[ZoneIndex].PassNextMonstor();

        if (ZoneIndex > User.instance.MaxZone ||
            (zoneIndex == User.instance.MaxZone && zones[zoneIndex].monstorCount > User.instance.MaxMonstor)) {
            User.instance.MaxZone = ZoneIndex;
            User.instance.MaxMonstor = zones[ZoneIndex].monstorCount;
        }
    }

    public void SwitchToTheNextZoneIfPossible() {
        // Moves on only after the current zone is passed and when a next zone exists. Otherwise it
        // just logs.
        if (zones[ZoneIndex].zoneIsPassed && ZoneIndex < zones.Count - 1) {
            // The setter refreshes WiewLevels before LoadNextMonstor advances the new zone and may
            // save it as the new maximum.
            ZoneIndex++;

            LoadNextMonstor();
        }
        else {
            Debug.Log("Cant open zone, because zone " + ZoneIndex + "(+1) is not passed");
        }
    }

    /// <summary>
    /// Re-requests from the current zone with false, the same call LoadPriveousZone and the expired
    /// boss timer make; unlike LoadNextMonstor it never touches saved progress.
    /// </summary>
    public void ReloadCurrent() {
        zones[ZoneIndex].PassNextMonstor(false);
    }

    public void LoadPriveousZone() {
        // At zone 0 the setter clamps this back to 0, so the call reloads zone 0.
        ZoneIndex--;

        // Leaving for an earlier zone turns auto progress off, which also clears the toggle.
        AutoProgress = false;

        zones[ZoneIndex].PassNextMonstor(false);
    }

    public void LoadZone(int zone) {
        // Only negatives are clamped; a zone at or beyond zones.Count throws on the next line, and
        // saved progress is not updated here.
        ZoneIndex = zone;

        zones[ZoneIndex].PassNextMonstor();
    }

    public void LoadMonstor(ModelMonstor model) {
        LoadMonstor(model, false);
    }

    /// <summary>
    /// Replaces the on-screen monster with a copy of model.View's object, picks a random spot that
    /// is not on excluded ground and that the camera point can see, then aims the camera there.
    /// With forceLoadOnSamePositionSameMonstor true the copy keeps its instantiated position and
    /// rotation, and only the sight check decides.
    /// </summary>
    public void LoadMonstor(ModelMonstor model, bool forceLoadOnSamePositionSameMonstor) {
        if (currentMonstor != null) {
            Destroy(currentMonstor.gameObject);
        }
        if (currentModel != null) {
            currentModel = null;
        }

        currentModel = model;

        GameObject newMonstor = Instantiate(currentModel.View.gameObject);

        // The camera viewpoint is a child of the monster, so every rotation or move of the monster
        // below also moves it; the two offsets differ for monsters marked defaultModel.
        GameObject cameraEnd = new GameObject("cameraEndPosition");
        cameraEnd.transform.parent = newMonstor.transform;
        if(newMonstor.GetComponent<Monstor>().defaultModel)
            cameraEnd.transform.localPosition = Vector3.forward * 0.075f + Vector3.up * 0.035f;
        else
            cameraEnd.transform.localPosition = Vector3.forward * 9.75f + Vector3.up * 7f;

        bool placed = false;
        while (!placed) {
            Vector3 rotation = newMonstor.transform.rotation.eulerAngles;
            // A random yaw swings the child camera point around the monster, so each attempt also
            // tries a new viewing angle.
            rotation.y = UnityEngine.Random.Range(0f, 359f);
            if (!forceLoadOnSamePositionSameMonstor) {
                newMonstor.transform.eulerAngles = rotation;
            }

            // boot top left -80, 22, -55   boot bot right  132, 22, 206
            Vector3 topLeftWery = new Vector3(-80, 22, -55);
            Vector3 botRightWery = new Vector3(132, 22, 206);

            Vector3 position = new Vector3();
            // Both corners share y 22, so the start height is always 22; only x and z vary.
            position.x = UnityEngine.Random.Range(topLeftWery.x, botRightWery.x);
            position.y = UnityEngine.Random.Range(topLeftWery.y, botRightWery.y);
            position.z = UnityEngine.Random.Range(topLeftWery.z, botRightWery.z);
            RaycastHit hit;
            // A downward ray within 100 units finds the ground: names containing river, water,
            // bush, tree or rockcliff, matched case-insensitively, reject the spot and draw
            // another; otherwise the monster stands 1.2 above the hit. With no hit it stays at
            // height 22.
            if (Physics.Raycast(position, Vector3.down, out hit, 100f)) {
                string colliderName = hit.collider.gameObject.name.ToLower();

                if (colliderName.Contains("river") || colliderName.Contains("water") || colliderName.Contains("bush") || colliderName.Contains("tree") || colliderName.Contains("rockcliff")) {
                    continue;
                }
                position.y = hit.point.y + 1.2f;
            }

            if (!forceLoadOnSamePositionSameMonstor)
                newMonstor.transform.position = position;

            placed = true;

            RaycastHit testInvisibleObjects;
            // Casts up to 10 units from the camera point toward the monster; if the first collider
            // hit belongs to any other object, even a child of the monster, the spot is rejected.
            // A miss within 10 units keeps it, and the loop keeps drawing until a spot passes both
            // checks.
            if (Physics.Raycast(cameraEnd.transform.position, newMonstor.transform.position - cameraEnd.transform.position, out testInvisibleObjects, 10f) && newMonstor != null) {
                try {
                    if (testInvisibleObjects.collider.gameObject != newMonstor)
                        placed = false;
                }
                catch {
                    placed = false;
                }
            }
        }

        // Camera targets are set only after the final spot is chosen, since both points move with
        // each attempt.
        CameraMovement.instance.LookAtPoint = newMonstor.transform.position;
        CameraMovement.instance.LookFromPoint = cameraEnd.transform.position;


        currentMonstor = newMonstor.GetComponent<Monstor>();
        currentMonstor.model = currentModel;

        // The countdown text is visible only for boss zones, matching the zones where Update runs
        // the timer.
        if (zones[ZoneIndex].bossLevel) {
            timerText.gameObject.SetActive(true);
        }
        else {
            timerText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the zone of the highest opened level, using index level minus 1: opened levels 1, 2
    /// and 7 give zones[6]. With none opened it falls back to zones[0].
    /// </summary>
    public ModelZone GetLastOppenedZone() {
        List<int> openedLevels = new List<int>();
        foreach (ModelZone zone in zones) {
            if (zone.isOpened)
                openedLevels.Add(zone.lvl);
        }
        if (openedLevels.Count > 0)
            return zones[openedLevels.Max() - 1];
        else
            return zones[0];
    }


    /// <summary>
    /// Goes through the current zone's currentMonstor model, not the static currentMonstor set by
    /// LoadMonstor.
    /// </summary>
    public Transform GetCurrentMonsterTransform() {
        return GetCurrentZone().currentMonstor.View.transform;
    }

    public ModelMonstor GetCurrentMonster() {
        return GetCurrentZone().currentMonstor;
    }

    public void CreateSlot(ModelZone zone) {

    }

    /// <summary>
    /// The level counts from 1, so level 1 is zones[0].
    /// </summary>
    public ModelZone GetZoneByLevel(int level) {
        return zones[level - 1];
    }

    public ModelZone GetCurrentZone() {
        return zones[ZoneIndex];
    }

    void Update() {
        // Only boss zones count down; the text is white above 10 seconds and red at or below,
        // shown with one decimal, so 9.96 reads 10.0 while already red.
        if (zones[ZoneIndex].bossLevel) {
            timer -= Time.deltaTime;
            if (timer > 10) {
                timerText.color = Color.white;
            }
            else {
                timerText.color = Color.red;
            }
            timerText.text = timer.ToString("f1");
            // On expiry it plays the boss sound, restores 30 seconds and calls
            // PassNextMonstor(false) on the current zone; with auto progress off this goes through
            // ReloadCurrent.
            if (timer < 0) {

                SoundManger.inst.OnBoses();
                timer = 30f;
                if (AutoProgress)
                    zones[ZoneIndex].PassNextMonstor(false);
                else
                    ReloadCurrent();
            }
        }
        else {
            timer = 30f;
        }
    }

    public void SetZones() {
    }
}
