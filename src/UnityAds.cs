using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class UnityAds : MonoBehaviour {

    public static UnityAds insatance;

    [SerializeField] string iosGameId;
    [SerializeField] string androidGameId;
    [SerializeField] bool enableTestMode;
    Reward rewardForAds;
    private void Awake()
    {
        if (insatance != null)
        {
            Destroy(gameObject);
            return;
        }

        insatance = this;
    }
    void Start()
    {
        string theGameID=null;

        #if UNITY_ANDROID
         theGameID=androidGameId;
        #elif UNITY_IOS
         theGameID=iosGameId;
        #endif
        if (string.IsNullOrEmpty(theGameID))
        {
            Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
        }
        else if (!Advertisement.isSupported)
        {
            Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
        }
        else if (Advertisement.isInitialized)
        {
            Debug.Log("Unity Ads is already initialized.");
        }
        else
        {
            Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", theGameID, (enableTestMode) ? "enabled" : "disabled"));
            if (!Advertisement.isInitialized)
            {
                Advertisement.Initialize(theGameID, enableTestMode);
            }
                

        }
        Debug.Log("Advertisement.IsReady: " + Advertisement.IsReady());

    }

    [ContextMenu("ShowAds")]
    public void ShowAd()
    {
        Debug.Log("Advertisement.IsReady: " + Advertisement.IsReady());
        if (Advertisement.IsReady())
        {
            rewardForAds=null;
            Advertisement.Show();
        }
    }

    public void ShowRewardedAd(Reward reward)
    {
        ShowRewardedAd(reward, "rewardedVideo");
    }

    public void ShowRewardedAdSkipble(Reward reward)
    {
        ShowRewardedAd(reward, "video");
    }

    public void ShowRewardedAd(Reward reward, string zone)
    {
        if (Advertisement.IsReady(zone))
        {
            rewardForAds = reward;
            ShowOptions options = new ShowOptions {
             resultCallback = HandleShowResult };
            Advertisement.Show(zone, options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                if (rewardForAds!=null)
                {
                    rewardForAds.Payout();
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                rewardForAds=null;
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                rewardForAds=null;
                break;
        }
    }
}
