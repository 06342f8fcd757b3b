/*
 * Base class for bottom panels. They are shown or hidden by toggling their children and faded
 * through a CanvasGroup tween. Show also posts a short localized notification, at most five times
 * per panel instance. Subclasses override Awake and Init.
 */
using UnityEngine;
using UnityEngine.UI;

public class WiewDownPanel : MonoBehaviour
{
    public Button hideButton;
    public DynamicScrollView dynamicScroll;
    public string notificationKey;

    private int limitOfShowingDownPanelNames = 5;

    protected virtual void Awake()
    {
        hideButton.onClick.AddListener(()=> { Hide(); });
        // Starts fully transparent; ShowViaTweenAlpha fades it in.
        GetComponent<CanvasGroup>().alpha = 0f;
    }

    [ContextMenu("Hide")]
    public void Hide()
    {
        for( int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    [ContextMenu("Show")]
    public void Show()
    {
        for ( int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }

        // Counts down from 5, so only the first five Show calls post the notification.
        if( limitOfShowingDownPanelNames > 0)
        {
            PopUpManager.instance.CreateNewNotification( I2.Loc.ScriptLocalization.Get(notificationKey), 0.5f, 0.5f);
            limitOfShowingDownPanelNames--;
        }
    }


    public virtual void Init() { }

    public void ShowViaTweenAlpha(bool show)
    {
        // Moving to the last sibling index draws the panel above its siblings.
        if(show) transform.SetSiblingIndex( transform.parent.childCount - 1);
        var canvasGroup = GetComponent<CanvasGroup>();
        // Tweens from the current alpha, so reversing mid-fade carries on from where it is. iTween
        // calls TweenAlphaCallback by name on each step.
        float from = canvasGroup.alpha;
        float to = show ? 1 : 0;
        iTween.ValueTo(gameObject, iTween.Hash(
        "from", from,
        "to", to,
        "time", 0.5f,
        "onupdatetarget", gameObject,
        "onupdate", "TweenAlphaCallback",
        "easetype", iTween.EaseType.easeOutQuad));
    }

    private void TweenAlphaCallback(float alpha)
    {
        GetComponent<CanvasGroup>().alpha = alpha; 
    }
}
