/*
 * Runs the rubies shop panel. Awake points both free-ruby buttons at a rewarded-ad prompt, wires
 * the hide button and sets localized button labels. Update refreshes the gem count every frame.
 * Once the purchaser reports it is initialized, Update also matches each slot to the product with
 * the same id, a single time only. Showing or hiding toggles the direct children.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.Purchasing;
using UnityEngine.Events;

public class InAppWiew : MonoBehaviour
{
    public List<InAppSlotWiew> slots;
    bool slotsHaveBeenInited;
    public TextPic jemsAmount;
    public Button freeRubies;
    public Button freeRubiesInShopDown;
    public Button freeRubiesInShopWindow;
    public Button showRubiesShop;
    public Button hideRubiesShop;
    public static InAppWiew instance;

    void Awake()
    {
        Button[] freeReward = new Button[] {freeRubies,freeRubiesInShopDown};
        foreach (Button button in freeReward)
        {
            button.onClick.AddListener(() =>
            {
                ShowRevardedAds();
            }
             );
        }
        hideRubiesShop.onClick.AddListener(() =>
        {
            ShowInAppPanel(false);
        }
        );
        instance = this;
        // The label is read from the first child's TextPic, so each of these buttons needs one as
        // child 0.
        freeRubiesInShopDown.transform.GetChild(0).GetComponent<TextPic>().text = I2.Loc.ScriptLocalization.r.shop_button_free_rubies;
        showRubiesShop.transform.GetChild(0).GetComponent<TextPic>().text = I2.Loc.ScriptLocalization.r.shop_button_get_more;
    }

    void Update()
    {
        jemsAmount.text = User.instance.Gems.Amount.ToString();
        // The flag makes product matching run once, and slots without a matching product keep
        // their inspector text.
        if (!slotsHaveBeenInited && Purchaser.instance.IsInitialized())
        {
            var products = Purchaser.instance.GetProducts();
            foreach (InAppSlotWiew slot in slots)
            {
                foreach (var prod in products)
                {
                    if (prod.definition.id == slot.unityIAPId)
                    {
                        slot.Init(prod);
                        break;
                    }
                }
            }
            // Set even when some slots found no product, so those slots are not retried.
            slotsHaveBeenInited = true;
        }
    }
    public void ShowInAppPanel(bool show)
    {
        for (var i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(show);
        }
    }
    public void ShowInAppPanel()
    {
        ShowInAppPanel(true);
    }
    public void HideInAppPanel()
    {
        ShowInAppPanel(false);
    }
    public void ShowRevardedAds()
    {
        // The amount appears only in the popup text; the reward itself is given by the FirstImp
        // callback, which UnityAds pays out only when the ad finishes.
        int rubiesAmount = 5;
        PopUpManager.instance.CreateNewPopUp(false,I2.Loc.ScriptLocalization.Get("r/popup_watch_ads_for_rubies").Replace("znachenie", rubiesAmount.ToString()), I2.Loc.ScriptLocalization.Get("r/text_yes"), () =>
        {
            UnityAds.insatance.ShowRewardedAd(new Reward(FirstImp.instance.OnStartShowAdsThenPopUpMoreAdsCallback),"rewardedVideo");

        }
        , I2.Loc.ScriptLocalization.Get("r/text_no"), () =>
        {
            Debug.Log("empty log stuff you know");
        }
        , false, ImageFactory.instance.GetImage(ImageFactory.Images.RubiesOff)
        );
    }

    private delegate void ButtonDel();
}
