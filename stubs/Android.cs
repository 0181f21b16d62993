// Stand-ins for the Android SDK classes that the game reaches through AndroidJavaClass, named as
// the Java ones. Billing answers unpaid: only a test's own call sets paid.
using com.unity3d.player;
using UnityEngine;

namespace org.roid.mio.billing
{
    public static class MioBillingManager
    {
        public static bool paid;

        public static void payNew(string productId)
        {
            Debug.Log("MioBillingManager.payNew " + productId + (paid ? ": paid" : ": unpaid"));
            if (!paid) return;
            AndroidJavaClass helper = new AndroidJavaClass("org.roid.purchase.PurchaseHelper");
            UnityPlayer.UnitySendMessage(helper.GetStatic<string>("purchaseObject"), helper.GetStatic<string>("purchaseFunction"), productId);
        }
    }
}

namespace org.roid.mio.media
{
    public static class RewardVideoLoader
    {
        public static void showVideo()
        {
            Debug.Log("RewardVideoLoader: video shown");
            AndroidJavaClass loader = new AndroidJavaClass("org.roid.mio.media.RewardVideoLoader");
            UnityPlayer.UnitySendMessage(loader.GetStatic<string>("rewardObject"), loader.GetStatic<string>("rewardFunction"), loader.GetStatic<string>("rewardId"));
        }
    }

    public static class InterstitialLoader
    {
        public static void showInterstitial(int type) { Debug.Log("InterstitialLoader: interstitial " + type + " shown"); }
    }

    public static class BannerLoader
    {
        public static void showBanner(bool visible) { Debug.Log("BannerLoader: banner " + (visible ? "shown" : "hidden")); }
    }
}
