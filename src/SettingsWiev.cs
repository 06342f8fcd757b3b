/*
 * Settings screen controller. Show switches every direct child on or off. OpenPrivacyPolicy hides
 * the screen, then asks through a localized yes/no pop-up whether to open the privacy policy page
 * in the browser.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class SettingsWiev : MonoBehaviour
{

    private static UnityEngine.Events.UnityAction dl = null;
    
    private static UnityEngine.Events.UnityAction dm = null;

    // Use this for initialization
    void Start()
    {
    }

    private void HandleUnityAction()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Show(bool show)
    {
        // Only the children are toggled, never this object, so the component keeps running while
        // the screen looks hidden.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive( show);
        }
    }

    public void OpenPrivacyPolicy()
    {
        Show(false);
        // Neither callback calls Show(true), so after either answer the screen stays hidden until
        // other code shows it again.
        PopUpManager.instance.CreateNewPopUp(
            false,
            "Open privacy policy in browser?",
            ScriptLocalization.Get("r/text_yes"),
            () => {
                Application.OpenURL("http://gamestudio.example/privacy_policy.php");
            },
            ScriptLocalization.Get("r/text_no"),
            () => {
                return;
            },
            false,
            HeroImageFactory.instance.magic[4] );
        
    }

    public void OnRateUs()
    {
        Debug.Log("on reate us");
    }


}
