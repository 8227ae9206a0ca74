/*
 * Sets up three ad networks (Google Mobile Ads, Unity Ads and Chartboost) and gives other scenes
 * show and hide calls through the static instance. Awake picks test or live mode and the test
 * device ID, and Start then initializes each network, creates the first banner and interstitial,
 * and turns on Chartboost auto caching. Each request destroys the previous banner or interstitial
 * before creating a new one, so at most one of each is held. ShowAd rotates through the three
 * networks on successive calls.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. Other scenes call through it, so this component's Awake must have run
    /// before they do.
    /// </summary>
    public static AdsManager instance;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Position in the ShowAd rotation: 0, 1 or 2, starting at 0.
    /// </summary>
    int counter;
    public Mode gameMode;
    public TestingDevice device;
    /// <summary>
    /// Derived from gameMode in Awake. Every ad unit choice and the Unity Ads test flag read this
    /// rather than gameMode.
    /// </summary>
    private bool isTestMode;
    [Header("Admob")]
    [Space(1f)]

    [Header("--------------------------------------------------------------------")]

    [Header("Android")]
    public string androidAdmobAppId;
    public string androidAdmobBanner;
    public string androidAdmobInterstitial;
    private string androidAdmobTestAppId;
    private string androidAdmobTestBanner;
    private string androidAdmobTestInterstitial;

    [Header("iOS")]
    public string iosAdmobAppId;
    public string iosAdmobBanner;
    public string iosAdmobInterstitial;
    private string iosAdmobTestAppId;
    private string iosAdmobTestBanner;
    private string iosAdmobTestInterstitial;
    [Header("--------------------------------------------------------------------")]

    [Space(5f)]
    [Header("Unity3D")]
    [Space(1f)]

    [Header("Android")]
    public string androidUnityId;

    [Header("iOS")]
    public string iosUnityId;

    [Header("--------------------------------------------------------------------")]
    [Space(5f)]

    private string appId;
    private string adUnitIdBanner;
    private string adUnitIdInterstitial;

    public enum TestingDevice
    {
        galaxyE7,
        J7,
        galaxyTabA
    }
    /// <summary>
    /// Test device ID added to every ad request, set from device in Awake.
    /// </summary>
    private string deviceID;
    public enum Mode
    {
        Live,
        Test
    }

    void Awake()
    {
        instance = this;
        // Test IDs and the device ID are filled here, before Start reads them.
        SetUpTestIds();
        SetTestDeviceID();

        if (gameMode == Mode.Test)
        {
            isTestMode = true;
        }
        else
        {
            isTestMode = false;
        }

    }
    // Use this for initialization
    void Start()
    {
        // Only the Android app ID fields are read here, in both modes.
        if (isTestMode)
        {
            appId = androidAdmobTestAppId;
        }
        else
        {
            appId = androidAdmobAppId;
        }

        // Each network is started in its own try block, so an exception from one does not keep the
        // others from starting. Caught exceptions are discarded.
        try
        {
            MobileAds.Initialize(appId);
            RequestBanner();
            RequestInterstitial();
        }
        catch (Exception e)
        {

        }

        try
        {
            RequestUnityAd();
        }
        catch (Exception e)
        {

        }


        try
        {
            // Turns on Chartboost's automatic caching. ShowChartboost depends on this because no
            // explicit cache call is made in this class.
            Chartboost.setAutoCacheAds(true);
        }
        catch (Exception es)
        {

        }

    }


    void SetUpTestIds()
    {
        androidAdmobTestAppId = "ca-app-pub-3940256099942544~3347511713";
        androidAdmobTestBanner = "ca-app-pub-3940256099942544/6300978111";
        androidAdmobTestInterstitial = "ca-app-pub-3940256099942544/1033173712";

        iosAdmobTestAppId = "ca-app-pub-3940256099942544~1458002511";
        iosAdmobTestBanner = "ca-app-pub-3940256099942544/2934735716";
        iosAdmobTestInterstitial = "ca-app-pub-3940256099942544/4411468910";

    }

    void SetTestDeviceID()
    {
        // Maps the inspector's device choice to its test ID. The default branch is reached only
        // for an enum value outside the three listed.
        switch (device)
        {
            case TestingDevice.galaxyE7:
                deviceID = "FFF078E21CE52AB307C7D1C38DA8F376";
                break;

            case TestingDevice.J7:
                deviceID = "43316A758BB0EA30011C778DF78702BD";
                break;

            case TestingDevice.galaxyTabA:
                deviceID = "EBF7727485BF8A64A1F08C5F4C21C40C";
                break;

            default:
                deviceID = "0123456789ABCDEF0123456789ABCDEF";
                break;
        }
    }

    AdRequest CreateAdRequest()
    {
        // Builds a fresh request on each call. It registers the simulator and the chosen device as
        // test devices and attaches a keyword, targeting values and a background colour extra.
        return new AdRequest.Builder()
                                        .AddTestDevice(AdRequest.TestDeviceSimulator)
                                        .AddTestDevice(deviceID)
                                        .AddKeyword("game")
                                        .SetGender(Gender.Male)
                                        .SetBirthday(new DateTime(1985, 1, 1))
                                        .TagForChildDirectedTreatment(false)
                                        .AddExtra("color_bg", "9B30FF")
                                        .Build();
    }

    public void RequestBanner()
    {
        // Picks the live or test banner unit, replaces any existing banner, and starts loading a
        // new smart banner at the top with the handlers attached to the new object.
        if (isTestMode)
        {
            adUnitIdBanner = androidAdmobTestBanner;
        }
        else
        {
            adUnitIdBanner = androidAdmobBanner;
        }

        // Create a smart banner at the top of the screen.
        if (bannerView != null)
        {
            // Destroying first keeps only one native banner alive when this is called again.
            bannerView.Destroy();
        }

        bannerView = new BannerView(adUnitIdBanner, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(CreateAdRequest());
    }


    public void RequestInterstitial()
    {

        // Same pattern as RequestBanner. The old interstitial is destroyed before a new one is
        // created, registered and loaded.
        if (isTestMode)
        {
            adUnitIdInterstitial = androidAdmobTestInterstitial;
        }
        else
        {
            adUnitIdInterstitial = androidAdmobInterstitial;
        }

        // Initialize an InterstitialAd.

        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        interstitial = new InterstitialAd(adUnitIdInterstitial);
        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        interstitial.LoadAd(CreateAdRequest());
    }
    public void RequestUnityAd()
    {
        // Passes isTestMode as the Unity Ads test flag, so test mode gives test ads there too.
        Advertisement.Initialize(androidUnityId, isTestMode);
    }

    public void ShowInterstitial()
    {

        // Requires the interstitial created in Start. If no ad has loaded yet, nothing is shown
        // this time and a new request is made so a later call can show it.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            RequestInterstitial();
        }

    }


    public void ShowUnityAd()
    {
        Advertisement.Show();
    }

    public void ShowBanner()
    {
        // Depends on the bannerView created by RequestBanner during Start.
        bannerView.Show();
    }

    public void HideBanner()
    {
        bannerView.Hide();
    }

    public void DesroyBanner()
    {
        bannerView.Destroy();
    }

    public void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }
    /// <summary>
    /// Rotates networks on each call. With counter starting at 0, calls one to four show AdMob,
    /// Unity Ads, Chartboost, then AdMob again.
    /// </summary>
    public void ShowAd()
    {
        if (counter == 0)
        {
            counter = 1;
            ShowInterstitial();
        }
        else if (counter == 1)
        {
            counter = 2;
            ShowUnityAd();
        }
        else
        {
            counter = 0;
            ShowChartboost();
        }
    }
    #region Banner callback handlers

    /// <summary>
    /// The banner handlers only log to the console, and none of them retries or changes state.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    /// <summary>
    /// The interstitial handlers also only log. Within this class, the next request after a failed
    /// load comes from ShowInterstitial.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion



}
