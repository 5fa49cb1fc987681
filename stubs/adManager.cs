// Stands in for the ad service, which is not rebuilt: it prints what the service would do and
// counts the ads shown.
using UnityEngine;

public class adManager
{
    public static adManager Instance { get; } = new adManager();

    public int adsShown;

    public void ShowAd()
    {
        adsShown++;
        Debug.Log("[ads] an ad is shown (" + adsShown + " so far)");
    }

    public void LoadAd()
    {
        Debug.Log("[ads] the next ad is loaded");
    }

    public void LoadAd(bool fresh)
    {
        Debug.Log("[ads] the next ad is loaded");
    }

    public void HideBanner()
    {
        Debug.Log("[ads] the banner is hidden");
    }

    public void LoadBanners()
    {
        Debug.Log("[ads] banners are loaded");
    }
}
