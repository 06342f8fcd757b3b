// Stand-in for the game engine's UI and event types: graphics, text, image, button, slider, dropdown, canvas group,
// the layout components that scripts require, UnityEvent and UnityAction; and for the third-party TextPic text.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Runtime listeners (AddListener) and the scene's own wiring (persistent listeners); a copy keeps only the latter.</summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] internal List<Delegate> persistent = new List<Delegate>();
        [NonSerialized] internal List<Delegate> runtime = new List<Delegate>();

        public int GetPersistentEventCount() { return persistent.Count; }
        public void RemoveAllListeners() { runtime.Clear(); }

        internal UnityEventBase CopyPersistent()
        {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType());
            copy.persistent.AddRange(persistent);
            return copy;
        }

        protected void InvokeAll(params object[] args)
        {
            List<Delegate> all = new List<Delegate>(persistent);
            all.AddRange(runtime);
            foreach (Delegate d in all) d.DynamicInvoke(args);
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { runtime.Add(call); }
        public void RemoveListener(UnityAction call) { runtime.Remove(call); }
        /// <summary>The scene's own wiring, as the editor stores it.</summary>
        public void AddPersistentListener(UnityAction call) { persistent.Add(call); }
        public void Invoke() { InvokeAll(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { runtime.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { runtime.Remove(call); }
        public void Invoke(T0 arg0) { InvokeAll(arg0); }
    }
}

namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
    }

    /// <summary>The color a graphic is drawn with on top of its own; a cross-fade changes this one, not the graphic's.</summary>
    public class CanvasRenderer
    {
        internal Color color = Color.white;
        public float GetAlpha() { return color.a; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class UIBehaviour : MonoBehaviour { }

    public class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        public Color color { get { return m_Color; } set { m_Color = value; } }

        Color fadeFrom, fadeTo;
        float fadeTime, fadeElapsed = -1f;
        bool fadeIgnoresTimeScale;
        readonly CanvasRenderer m_CanvasRenderer = new CanvasRenderer();
        public CanvasRenderer canvasRenderer { get { return m_CanvasRenderer; } }

        /// <summary>Fades the canvas renderer's color (or only its alpha) to targetColor over duration seconds.</summary>
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            fadeFrom = m_CanvasRenderer.color;
            fadeTo = useAlpha ? targetColor : new Color(targetColor.r, targetColor.g, targetColor.b, fadeFrom.a);
            fadeTime = duration;
            fadeElapsed = 0f;
            fadeIgnoresTimeScale = ignoreTimeScale;
            if (duration <= 0) { m_CanvasRenderer.color = fadeTo; fadeElapsed = -1f; }
        }

        void Update()
        {
            if (fadeElapsed < 0) return;
            fadeElapsed += fadeIgnoresTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
            float k = Mathf.Clamp01(fadeElapsed / fadeTime);
            m_CanvasRenderer.color = Color.Lerp(fadeFrom, fadeTo, k);
            if (k >= 1f) fadeElapsed = -1f;
        }
    }

    public class Text : Graphic
    {
        [SerializeField] string m_Text = string.Empty;
        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
    }

    public class Image : Graphic
    {
        [SerializeField] Sprite m_Sprite;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
    }

    public class Slider : Selectable
    {
        public float minValue = 0f;
        public float maxValue = 1f;
        [SerializeField] float m_Value;
        /// <summary>
        /// Only clamps; Unity's Slider also raises onValueChanged when the value changes, and this
        /// class has no such event.
        /// </summary>
        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class OptionData { public string text; public OptionData(string text) { this.text = text; } }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }

        public List<OptionData> options = new List<OptionData>();
        [SerializeField] int m_Value;
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        /// <summary>Choosing another option raises onValueChanged.</summary>
        public int value
        {
            get { return m_Value; }
            set
            {
                // Stores any value, even with no options or past the last one; Unity's Dropdown
                // clamps it to the option range, ignores it when there are no options, and
                // refreshes the shown caption.
                if (m_Value == value) return;
                m_Value = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public void ClearOptions() { options.Clear(); m_Value = 0; }
        public void AddOptions(List<string> names) { foreach (string n in names) options.Add(new OptionData(n)); }
    }

    public class LayoutGroup : UIBehaviour { }
    public class VerticalLayoutGroup : LayoutGroup { }
    public class ContentSizeFitter : UIBehaviour { }
    public class ToggleGroup : UIBehaviour { }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>Stand-in for the third-party TextPic: a Text whose links report their name through onHrefClick.</summary>
    public class TextPic : Text
    {
        [Serializable] public class HrefClickEvent : UnityEngine.Events.UnityEvent<string> { }
        [SerializeField] HrefClickEvent m_OnHrefClick = new HrefClickEvent();
        public HrefClickEvent onHrefClick { get { return m_OnHrefClick; } set { m_OnHrefClick = value; } }
    }
}
