/*
 * Names the editable color components: R, G, B, A, hue, saturation and value.
 */
using UnityEngine;
using UnityEngine.UI;


namespace UnityEngine.UI.Extensions.ColorPicker
{
    public enum ColorValues
    {
        R,
        G,
        B,
        A,
        Hue,
        Saturation,
        Value
    }

}
