using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{

    /// <summary>
    /// Auto is 0, the default.
    /// </summary>
    public enum NavigationMode
    {
        Auto,
        Manual
    }

}
