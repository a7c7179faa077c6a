using System;
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api; //imports admob api
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;
public class AdMob : MonoBehaviour
{
    //variables

    [SerializeField] private string appID = "YOUR_ADMOB_APP_ID",
        bannerID = "YOUR_BANNER_AD_UNIT_ID",
        intID = "YOUR_INTERSTITIAL_AD_UNIT_ID",
        rvID = "YOUR_REWARDED_AD_UNIT_ID";

    bool inter = false, vid = false;

    //instance of AdMod so other scripts can access it
    public static AdMob Instance;

    //3 main ads banner,interstitial and rewarded ad
    private BannerView bannerView, bannerView1, bannerView2, bannerView3, bannerView4;
    private RewardBasedVideoAd rewardBasedVideo;
    private InterstitialAd interstitial;
    private void Start()
    {
    }
    //function that handles all the code used for AdMod this method is call in Awake()
    IEnumerator StartAds()
    {
        //tell AdMod to wait for a bit for it to finish launching and avoid any possible overhead from the game launch
        yield return new WaitForSecondsRealtime(0.2f);
        //sees what scene the player is in and loads ads for that scene
        if (SceneManager.GetActiveScene().name == "Store")
        {
            //initialize the app
            MobileAds.Initialize(appID);
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
            //init the ads
            interstitial = new InterstitialAd(intID);
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            // Create rewarded video event handlers.
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
            rewardBasedVideo.OnAdCompleted += HandleRewardedVideoCompleted;

            //only get the other if the player has the ad on
            if (!Save.Instance.ads)
            {
                RequestBannerStore();
                // Store ads also start the Unity Ads "video" placement, which waits until that
                // placement is ready and then shows it.
                ShowVideo();
            }
            RequestRewardedVideo();

        }
        else if (SceneManager.GetActiveScene().name == "MainMenu")
        {
            MobileAds.Initialize(appID);
            interstitial = new InterstitialAd(intID);
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            // Create rewarded video event handlers.
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
            rewardBasedVideo.OnAdCompleted += HandleRewardedVideoCompleted;

            //only get the ads if the save is loaded and the player has the ads on
            if (Save.Instance.loaded && !Save.Instance.ads)
            {
                // Menu ads are requested only once the save has loaded; if it has not loaded yet,
                // nothing here retries.
                RequestRegularAD();
                RequestBannerMenu();
            }
        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.HomeScreen);
            Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
            // These handlers are added every time this coroutine runs, so a second run in the same
            // instance would add them twice and grant the reward twice.
            Chartboost.didCompleteRewardedVideo += HandleChartboostReward;

            Chartboost.didDisplayInterstitial += HandleChartboostInterstitial;
        }
    }

    void HandleChartboostInterstitial(CBLocation obj){
        Chartboost.cacheInterstitial(CBLocation.HomeScreen);
    }
    void HandleChartboostReward(CBLocation arg1, int arg2)
    {
        // The heart count is set to exactly 1, not added to, so a player who already had hearts
        // ends with 1.
        Save.Instance.hearts = 1;
        Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
    }

    public void CharboostAd()
    {
        if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
        {
            Chartboost.showInterstitial(CBLocation.HomeScreen);
        }
    }

    public void ChartboostVideo()
    {
        if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
        {
            Chartboost.showRewardedVideo(CBLocation.HomeScreen);

            // The extra life panel is removed once a rewarded video shows; with none ready it stays.
            if (GameObject.Find("Extra Life Panel(Clone)"))
            {
                Destroy(GameObject.Find("Extra Life Panel(Clone)"));
            }
        }
    }

    //handles just the events
    private void HandleRewardedVideoCompleted(object sender, System.EventArgs e)
    {
        Debug.Log("video completed");
        RequestRewardedVideo();
    }

    private void HandleRewardedVideoLoaded(object sender, System.EventArgs e)
    {
        Debug.Log("video loaded");
    }

    public void DestroyMenuBanners()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
            // Both menu banners are created together, so checking the first one is enough before
            // destroying both.
            bannerView1.Destroy();
        }
    }
    public void DestroyStoreBanners()
    {
        if (bannerView2 != null)
        {
            // The three store banners are created together in RequestBannerStore, so checking one
            // covers all three.
            bannerView2.Destroy();
            bannerView3.Destroy();
            bannerView4.Destroy();
        }
    }
    private void Awake()
    {
        StartCoroutine(StartAds());
    }
    //the video and Chartboost outlive this scene's AdMob, so its handlers go with it
    private void OnDestroy()
    {
        if (rewardBasedVideo != null)
        {
            rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
            rewardBasedVideo.OnAdCompleted -= HandleRewardedVideoCompleted;
        }
        Chartboost.didCompleteRewardedVideo -= HandleChartboostReward;
        Chartboost.didDisplayInterstitial -= HandleChartboostInterstitial;
    }
    //requestes an interstitial or regular ad for the player
    public void RequestRegularAD()
    {
        //load and init the ad
        AdRequest request = new AdRequest.Builder()
            .Build();
        // Load an interstitial ad
        interstitial.LoadAd(request);
        // Clearing this flag lets Update show the interstitial as soon as it finishes loading.
        inter = false;
        Debug.Log("Requested Interstitial");
    }
    public void ShowRegularAd()
    {
        //check if the ad is loaded
        if (interstitial.IsLoaded())
        {
            //show the ad
            interstitial.Show();

        }
        else
        {
            // If no interstitial is ready, a Unity Ads video is shown instead, once it becomes
            // ready.
            ShowVideo();
            Debug.Log("Interstitial not loaded");
        }
    }
    //requests banner for main menu
    private void RequestBannerMenu()
    {
        AdSize ads = new AdSize(400, 30);
        bannerView = new BannerView(
            bannerID,
            ads
            , AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
        Debug.Log("Requested Banner");

        // This is the second menu banner, placed at the bottom left and using the same banner unit
        // id.
        AdSize ads1 = new AdSize(60, 250);
        bannerView1 = new BannerView(
            bannerID,
            ads1
            , AdPosition.BottomLeft);
        // Create an empty ad request.
        request = new AdRequest.Builder().Build();
        bannerView1.LoadAd(request);
        bannerView1.Show();
    }
    //request banner for store much bigger banner on main menu
    private void RequestBannerStore()
    {
        AdSize ads = new AdSize(450, 30);
        bannerView2 = new BannerView(
            bannerID,
            ads
            , AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView2.LoadAd(request);
        Debug.Log("Requested Banner");
        AdSize ads1 = new AdSize(80, 250);
        bannerView3 = new BannerView(
            bannerID,
            ads1
            , AdPosition.BottomLeft);
        // Create an empty ad request.
        AdRequest request1 = new AdRequest.Builder().Build();
        bannerView3.LoadAd(request1);
        bannerView4 = new BannerView(
            bannerID,
            ads1
            , AdPosition.BottomRight);
        // Create an empty ad request.
        AdRequest request2 = new AdRequest.Builder().Build();
        bannerView4.LoadAd(request2);

        // The store banners are shown only while the Store scene is active, so calling this from
        // another scene loads them without showing them.
        if (SceneManager.GetActiveScene().name == "Store")
        {
            bannerView3.Show();
            bannerView2.Show();
            bannerView4.Show();
        }
    }
    //request raward video 
    public void RequestRewardedVideo()
    {
        //init the reward video
        this.rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rvID);
        Debug.Log("Requested Rewarded Video");
    }
    IEnumerator ShowAdWhenReady(string ad)
    {
        // This waits one frame at a time with no limit until the placement is ready, so it can run
        // for as long as this object lives.
        while (!Advertisement.IsReady(ad))
        {
            yield return null;
        }
        ShowOptions options = new ShowOptions();
        // Only videos shown through this coroutine report a result, so only they can grant coins
        // through AdCallbackhanler.
        options.resultCallback = AdCallbackhanler;
        Advertisement.Show(ad, options);
    }
    IEnumerator ShowVideoWhenReady(string ad)
    {
        while (!Advertisement.IsReady(ad))
        {
            yield return null;
        }

        Advertisement.Show(ad);
    }
    //show reward coroutine
    IEnumerator ShowRewardedVideoWhenReady()
    {
        // This waits frame by frame with no timeout until the AdMob rewarded video has loaded.
        while (!rewardBasedVideo.IsLoaded())
        {
            yield return null;
        }
        rewardBasedVideo.Show();
    }
    public void ShowVideo()
    {
        StartCoroutine(ShowVideoWhenReady("video"));
    }
    //method that shows the video 
    public void ShowRewardedVideo()
    {
        //checks if the ad has been loaded 
        if (this.rewardBasedVideo.IsLoaded())
        {
            //show the reward ad
            rewardBasedVideo.Show();
        }
        else
        {
            // If the AdMob video is not ready, the Unity Ads rewarded placement is shown instead,
            // and a new AdMob load is started for the next time.
            StartCoroutine(ShowAdWhenReady("rewardedVideo"));
            RequestRewardedVideo();
            Debug.Log("Rewarded Video not Loaded");
        }
    }
    //callback from the other ad
    void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                // A finished Unity Ads rewarded view grants 500 coins; skipped or failed views
                // grant nothing.
                Save.Instance.coins += 500;
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;

        }
    }
    //shows the interstitial once it has loaded
    void Update()
    {
        if (interstitial != null)
        {
            if (!inter)
            {
                if ((interstitial.IsLoaded()))
                {
                    // The flag makes each loaded interstitial show only once; it is cleared again
                    // only by RequestRegularAD.
                    interstitial.Show();
                    inter = true;
                }
            }
        }
    }
    //coroutine that waits half a sec to load store ads
    IEnumerator AdsStore()
    {
        Debug.Log("run ads");
        yield return new WaitForSecondsRealtime(0.5f);
        ShowVideo();
        RequestBannerStore();
        RequestRewardedVideo();
    }
    //waits a sec to load the menu ads
    IEnumerator AdsMenu()
    {
        Debug.Log("run ads");
        yield return new WaitForSecondsRealtime(1.0f);
        RequestRegularAD();
        RequestBannerMenu();
    }
    //Events
    //for the reward ad
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        // A new load is requested as soon as one finishes loading.
        RequestRewardedVideo();
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }
    //when the reward ad fails to load
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
          "HandleRewardBasedVideoFailedToLoad event received with message: "
                              + args.Message);
    }
    //when the reward ad is opend
    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }
    //when the reward ad starts
    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }
    //on the close of the reward ad
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
    }

    //when the reward ad was watched to the end
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        //assings the player the reward
        Save.Instance.coins += 500;
    }
    //when the player leavesrewared ad
    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }
}
