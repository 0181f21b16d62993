/*
 * Shows ads through static calls on Android Java classes, each created for one call and disposed
 * by its using block. Interstitials and banners are skipped once the NoAds key is 1, which
 * UnlockNoAds sets. The reward video ignores that key.
 */
using UnityEngine;

public static class MyAdvertisementManager
{
    private static bool NoAds() { return PlayerPrefs.GetInt("NoAds") == 1; }

    public static void OnShowInnerAds(int type)
    {
        if (NoAds()) return;
        using (AndroidJavaClass ads = new AndroidJavaClass("org.roid.mio.media.InterstitialLoader"))
        {
            ads.CallStatic("showInterstitial", type);
        }
    }

    public static void OnShowBannerAds(bool show)
    {
        if (NoAds()) return;
        using (AndroidJavaClass ads = new AndroidJavaClass("org.roid.mio.media.BannerLoader"))
        {
            ads.CallStatic("showBanner", show);
        }
    }

    public static void OnShowVideoAds()
    {
        using (AndroidJavaClass video = new AndroidJavaClass("org.roid.mio.media.RewardVideoLoader"))
        {
            video.CallStatic("showVideo");
        }
    }
}
