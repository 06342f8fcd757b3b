/*
 * Two-value enumeration: Auto, which is the default zero value, and Manual.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{

    public enum NavigationMode
    {
        Auto,
        Manual
    }

}
