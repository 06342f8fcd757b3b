/*
 * Creates dialogs, alerts and notifications through a static instance set in Awake. Each creator
 * instantiates a prefab under this object, initialises its component, renames it and activates it.
 * The short overloads build a dialog with a single localized OK button. Alerts become plain
 * notifications while showOnlyNotifications is true.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using I2.Loc;

public class PopUpManager : MonoBehaviour {
    public static PopUpManager instance;
    public bool showOnlyNotifications = true;
    public GameObject popUpPrfeab;
    public GameObject alertPrfeab;
    public GameObject notification;
    private PopUp pop;
    private static UnityAction ct;
    private static UnityAction cu;
    private static UnityAction cv;

	void Awake ()
    {
        instance = this;
        // The referenced popup template is hidden here, so copies made from it start hidden until
        // InitPopUp shows them.
        pop = popUpPrfeab.GetComponent<PopUp>();
        pop.ShowPopUp(false);
    }

    public void CreateNewPopUp(bool freezeTime, string messageText,
    string leftBtnText, UnityAction leftBtnDel,
    string rightBtnText, UnityAction rightBtnDel,
    bool showCloseButton, Sprite imageToShow)
    {
        var newPopUp = Instantiate(popUpPrfeab, transform);
        newPopUp.GetComponent<PopUp>().InitPopUp( 
            freezeTime, 
            messageText, 
            leftBtnText, leftBtnDel,
            rightBtnText, rightBtnDel,
            showCloseButton, imageToShow);
        newPopUp.name = "newPopUpushka";
        newPopUp.SetActive(true);
    }

    public void CreateNewPopUp( string messageText)
    {
        // The OK button gets an empty callback rather than null, so it stays visible and just
        // closes the dialog. The right button gets null, so it is hidden.
        CreateNewPopUp(false, messageText, I2.Loc.ScriptLocalization.r.text_ok, 
            ()=>{}, string.Empty, null, false, ImageFactory.instance.GetDefaultPopUpImage());
    }

    public void CreateNewPopUp(string messageText, Sprite image)
    {
        CreateNewPopUp(false, messageText, I2.Loc.ScriptLocalization.r.text_ok, 
            () => { }, string.Empty, null, false, image);
    }

    public void CreateNewAlert( string messageText)
    {
        // While this flag is set, alerts are shown as notifications with the default fade and the
        // alert prefab is not used.
        if (showOnlyNotifications)
        {
            CreateNewNotification(messageText);
            return;
        }

        var newAlert = Instantiate(alertPrfeab, transform);
        newAlert.GetComponent<PopUpAlert>().InitPopUp(messageText);
        newAlert.name = "newAlertuchka";
        newAlert.SetActive(true);
    }

    public void CreateNewNotification(string messageText)
    {
        // Default fade: a fade-out time of 1.5 after a delay of 1, passed on to PopUpAlert.
        CreateNewNotification(messageText, 1.5f, 1f);
    }

    public void CreateNewNotification( string messageText, float fadeOutTime, float fadeOutDelay)
    {
        var newNotification = Instantiate(notification, transform);
        newNotification.GetComponent<PopUpAlert>().InitPopUp(messageText, fadeOutTime, fadeOutDelay);
        newNotification.name = "newNotification";
        newNotification.SetActive(true);
    }

    public void CreateNonEnoughRubiesPopUp()
    {
        // The OK button opens the in-app purchase panel, then the dialog closes, and the dialog
        // shows the rubies-off image.
        CreateNewPopUp(false, I2.Loc.ScriptLocalization.r.popup_not_enough_rubies, I2.Loc.ScriptLocalization.r.text_ok,
            () => {
                InAppWiew.instance.ShowInAppPanel(true);
            }, string.Empty, null, false, ImageFactory.instance.GetImage(ImageFactory.Images.RubiesOff));
    }
}
