/*
 * Grants coins for watching a rewarded video ad. Start loads an ad and subscribes to its reward
 * and close events. The reward callback only sets a flag, and Update turns that flag into one
 * CoinScore.addCoin call on a later frame. Each close loads a fresh ad so another can be shown.
 * ShowRewardBasedAd plays a loaded ad or shows ErrorCv when none is ready.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsRewards : MonoBehaviour {
    public GameObject ErrorCv;
    private RewardBasedVideoAd rewardBasedVideoAd;
    /// <summary>
    /// Set by the ad callback and cleared by Update right after paying addCoin once.
    /// </summary>
    private bool rewardPlayer;
    public int addCoin = 100;
	// Use this for initialization
	void Start () {

       rewardBasedVideoAd = RewardBasedVideoAd.Instance;
        LoadRewardBasedAd();
        rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideoAd.OnAdClosed += RewardBasedVideoAd_OnAdClosed;

    }

    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        RewardBasedVideoAd.Instance.OnAdClosed -= RewardBasedVideoAd_OnAdClosed;
    }

    private void RewardBasedVideoAd_OnAdClosed(object sender, System.EventArgs e)
    {
        LoadRewardBasedAd();
    }

    // Update is called once per frame
    void Update () {
        if(rewardPlayer)
        {
            CoinScore.addCoin(addCoin);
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
        }
        else
        {
            ErrorCv.SetActive(true);
        }
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
         
        rewardPlayer = true;
        
    }

    
}
