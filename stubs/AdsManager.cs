// Stand-in for the ad service: each call prints which ad was asked for; no ad is shown and
// nothing is granted.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void ShowUnityAdmobHeyzap()
    {
        Debug.Log("AdsManager: interstitial ad asked for");
    }

    public void ShowRewardedUnityStartappAdmob()
    {
        Debug.Log("AdsManager: rewarded video ad asked for");
    }
}
