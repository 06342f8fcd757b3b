using UnityEngine;

/// <summary>
/// Pays the rewarded-ad gems and offers another ad right away.
/// </summary>
public class FirstImp : MonoBehaviour
{
    public static FirstImp instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Runs when a rewarded ad finishes: adds the 5 gems InAppWiew's popup promises, then asks
    /// whether to watch another ad, which calls back here again.
    /// </summary>
    public void OnStartShowAdsThenPopUpMoreAdsCallback()
    {
        User.instance.Gems.Add(BigInt.Create(5));
        PopUpManager.instance.CreateNewPopUp(false, I2.Loc.ScriptLocalization.r.ads_reward_popup, I2.Loc.ScriptLocalization.Get("r/text_yes"), () =>
        {
            UnityAds.insatance.ShowRewardedAd(new Reward(OnStartShowAdsThenPopUpMoreAdsCallback), "rewardedVideo");
        }
        , I2.Loc.ScriptLocalization.Get("r/text_no"), () =>
        {
        }
        , false, ImageFactory.instance.GetImage(ImageFactory.Images.RubiesOff)
        );
    }
}
