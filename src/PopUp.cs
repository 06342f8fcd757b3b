/*
 * A dialog whose message, up to two buttons, close button and image are set by InitPopUp, which
 * then makes its children visible. Each supplied button callback runs and then the dialog destroys
 * itself. A null callback hides that button. Passing freezeTime sets Time.timeScale to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.Events;

public class PopUp : MonoBehaviour
{
    public Button closeButton;
    public TextPic message;
    public Button leftButton;
    public Button rightButton;
    public TextPic leftButtonText;
    public TextPic rightButtonText;
    public Image imageInPopUp;

    private void Awake()
    {
        // Wired once in Awake, so the close button destroys the object whenever it can be clicked;
        // InitPopUp only decides whether it is clickable and drawn.
        closeButton.onClick.AddListener(()=> { OnCloseButton(); });
    }

    // Update is called once per frame
    void Update()
    {

    }

    public virtual void InitPopUp( bool freezeTime, string messageText, 
        string leftBtnText, UnityAction leftBtnDel,
        string rightBtnText, UnityAction rightBtnDel ,
        bool showCloseButton, Sprite imageToShow)
    {
        if (freezeTime)
        {
            Time.timeScale = 0f;
        }
        
        message.text = messageText;
        if (leftBtnDel != null)
        {
            Debug.Log("leftBtnDelSetUp");
            leftButtonText.text = leftBtnText;
            // Clearing first drops listeners left on the copied object, so only the new callback
            // and the close step run.
            leftButton.onClick.RemoveAllListeners();
            leftButton.onClick.AddListener(leftBtnDel);
            // Added after the caller's callback, so that callback runs before the dialog is
            // destroyed.
            leftButton.onClick.AddListener(()=> {
                OnCloseButton();
                Debug.Log("rightBtnDelSetUp " + leftButton.onClick.GetPersistentEventCount());
            });
        }
        else
        {
            leftButton.gameObject.SetActive(false);
        }

        if (rightBtnDel != null)
        {
            Debug.Log("rightBtnDelSetUp");
            rightButtonText.text = rightBtnText;
            rightButton.onClick.AddListener(rightBtnDel);
            rightButton.onClick.AddListener(() => {
                OnCloseButton();
                Debug.Log("rightBtnDelSetUp "+ rightButton.onClick.GetPersistentEventCount());
            });
        }
        else
        {
            rightButton.gameObject.SetActive(false);
        }

        // Both the Button and its Image are toggled, so a hidden close button is neither clickable
        // nor drawn.
        closeButton.enabled = showCloseButton;
        closeButton.GetComponent<Image>().enabled = showCloseButton;

        // With a null sprite, the image keeps whatever sprite it already had.
        if( imageToShow != null)
        {
            imageInPopUp.sprite = imageToShow;
        }

        ShowPopUp(true);
    }

    public void ShowPopUp(bool show)
    {
        // Toggles every direct child and this object's own Image, but leaves this GameObject
        // itself active.
        for (int i = 0; i < transform.childCount; i++ ) transform.GetChild(i).gameObject.SetActive(show);
        GetComponent<Image>().enabled = show;
    }

    public void OnCloseButton()
    {
        Debug.Log("OnCloseButton");
        Destroy(gameObject);
    }
}
