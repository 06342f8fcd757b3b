/*
 * Holds an accordion group's transition settings: whether sections switch instantly or tween, and
 * how long the tween lasts. RequireComponent pairs it with a vertical layout group, a content size
 * fitter and a toggle group.
 */
namespace UnityEngine.UI.Extensions {
    [AddComponentMenu("UI/Extensions/Accordion/Accordion Group")]
    [RequireComponent(typeof(VerticalLayoutGroup))]
    [RequireComponent(typeof(ContentSizeFitter))]
    [RequireComponent(typeof(ToggleGroup))]
    /// <summary>
    /// Capabilities:
    /// Smooth transitions between expanded/collapsed states (Instant or Tween).
    /// </summary>
    public class Accordion : MonoBehaviour {
        public enum Transition {
            Instant,
            Tween,
        }

        [SerializeField]
        private Accordion.Transition m_Transition;

        [SerializeField]
        private float m_TransitionDuration = 0.3f;

        public Accordion.Transition transition { get { return m_Transition; } set { m_Transition = value; } }

        public float transitionDuration { get { return m_TransitionDuration; } set { m_TransitionDuration = value; } }


    }

}
