/*
 * Adds time to the countdown after a rewarded video ad. Start loads an ad and subscribes only to
 * the reward event. The callback sets a flag, which Update turns into one CountdownTimer.Addtime
 * call on a later frame. Showing an ad also destroys BTADS two seconds later. With no ad loaded,
 * ErrorCV appears instead. No close handler is registered, so no new ad is loaded after one is
 * shown.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Adsre : MonoBehaviour {
    public GameObject ErrorCV;
    public GameObject BTADS;
    private RewardBasedVideoAd rewardBasedVideoAd;
    private bool rewardPlayer;
    public float addTime = 30;
	// Use this for initialization
	void Start () {

        rewardBasedVideoAd = RewardBasedVideoAd.Instance;
        LoadRewardBasedAd();
        rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }

    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
    }
	
	// Update is called once per frame
	void Update () {
        if (rewardPlayer)
        {
            CountdownTimer.Addtime(addTime);

            rewardPlayer = false;
        }

    }
    public void LoadRewardBasedAd()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";

        rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), adUnitId);

    }

    public void ShowRewardBasedAd()
    {
        if (rewardBasedVideoAd.IsLoaded())
        {
            rewardBasedVideoAd.Show();
            Destroy(BTADS, 2);
        }
        else
        {
            ErrorCV.SetActive(true);
        }
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        rewardPlayer = true;

    }


}
