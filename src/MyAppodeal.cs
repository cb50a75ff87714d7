/*
 * Initializes the Appodeal SDK in Start with the inspector key for interstitial and banner ads,
 * registers itself as the interstitial listener and shows the banner at once. Other scripts send
 * string commands through ShowADS, and when an interstitial closes or fails to load while the
 * Splash scene is active, the Menu scene is loaded.
 */
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MyAppodeal : MonoBehaviour, IInterstitialAdListener
{
    /// <summary>
    /// These are bit flags, combined with | when passed to initialize.
    /// </summary>
    private const int AD_INTERSTITIAL = 1;
    private const int AD_BANNER = 8;

    public string _key;
    
    void Start()
    {

        Init();
    }

    void Init()
    {
        Appodeal.setInterstitialCallbacks(this);

        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(_key, AD_INTERSTITIAL | AD_BANNER);
        ShowADS("ShowBanner");
    }
    public void ShowADS(string _type)
    {
        
        // The strings must match exactly, including the spelling "ShowInterstitital"; any other
        // string does nothing.
        switch (_type)
        {
            case "ShowBanner": Appodeal.show(AD_BANNER); break;
            case "HideBanner": Appodeal.hide(AD_BANNER); break;
            case "ShowInterstitital": Appodeal.show(AD_INTERSTITIAL); break;

        }
    }

    public void onInterstitialClicked()
    {
    }

    public void onInterstitialClosed()
    {
        if(SceneManager.GetActiveScene().name=="Splash")
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// A failed load also leads on to Menu, so Splash does not wait for an ad that will not show.
    /// </summary>
    public void onInterstitialFailedToLoad()
    {
        if(SceneManager.GetActiveScene().name=="Splash")
        SceneManager.LoadScene("Menu");
    }

    public void onInterstitialLoaded()
    {
    }

    public void onInterstitialShown()
    {
    }
}
