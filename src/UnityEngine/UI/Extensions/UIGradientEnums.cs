/*
 * Declares four gradient directions, and whether a gradient applies globally or locally.
 */
using UnityEngine;
using UnityEngine.UI;


namespace UnityEngine.UI.Extensions
{
    public enum GradientDir
    {
        Vertical,
        Horizontal,
        DiagonalLeftToRight,
        DiagonalRightToLeft,
    }


    public enum GradientMode
    {
        Global,
        Local,
    }

}
