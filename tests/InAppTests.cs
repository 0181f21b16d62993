/*
 * Exercises in-app billing, restore purchases, the free-gems video and the gem shop, from the
 * fresh state the Scene base sets up. By default the billing stub reports every purchase as unpaid
 * and the platform is Android. Single tests flip MioBillingManager.paid or Application.platform to
 * reach the other branches. Results are read from the captured console log, the saved Gems and
 * PlayerPrefs keys, and the visible texts.
 */
using com.unity3d.player;
using org.roid.mio.billing;
using UnityEngine;
using Xunit;

public class InAppTests : Scene
{
    [Fact]
    public void StoreInitialisesAndInAppButtonsShowTheProducts()
    {
        // The log is captured from the scene start in the base constructor, so store
        // initialisation output is already in it.
        Assert.Contains("OnInitialized: PASS", log.ToString());
        Assert.Equal("看视频\n免费领取", Text("inApp_Gui.price_Txts.0"));
        Assert.Equal("6元", Text("inApp_Gui.price_Txts.1"));
        Assert.Equal("gempack_50000", Text("inApp_Gui.title_Txts.4"));
        Assert.Equal("unlockRobot", Text("inApp_Gui.title_Txts.7"));
        Assert.Equal("unlockcombo_5x", Text("inApp_Gui.title_Txts.13"));
        Assert.Equal("68元", Text("inApp_Gui.price_Txts.13"));
    }

    [Fact]
    public void UnpaidBillingGivesNothing()
    {
        // The three buttons come from different panels but all go through the same payment call.
        // Each one is logged as unpaid and grants nothing.
        Click("main_Gui.inApp_Btn", "inApp_Gui.gempack_2500", "inApp_Gui.unlock_Stealth", "inAppSpecial_Gui.unlockSpecial_5000Gems_Btn");
        Assert.Contains("payNew gempack_2500: unpaid", log.ToString());
        Assert.Contains("payNew unlockStealth: unpaid", log.ToString());
        Assert.Contains("payNew specialOffer_gem_5000: unpaid", log.ToString());
        Assert.Equal(0, Gems);
        Assert.Equal(0, PlayerPrefs.GetInt("Stealth"));
        Assert.False(Active("inAppInfo_Gui.inAppInfo_Panel"));
    }

    [Fact]
    public void PaidProductsAreGivenAndTheInfoPanelSaysSo()
    {
        // With payment reported as done, each product is granted at once and described in the info
        // panel.
        MioBillingManager.paid = true;
        Click("main_Gui.inApp_Btn", "inApp_Gui.gempack_7000");
        Assert.Equal(7000, Gems);
        Assert.Equal("7000", Text("inApp_Gui.gems_Txt"));
        Assert.Equal("获得 7000 钻石", Text("inAppInfo_Gui.info_Txt"));
        Click("inAppInfo_Gui.ok_Btn");
        Assert.False(Active("inAppInfo_Gui.inAppInfo_Panel"));
        Click("inAppSpecial_Gui.unlockSpecial_40000Gems_Btn");
        // The special offer adds to what is already held: 7000 + 40000 = 47000.
        Assert.Equal(47000, Gems);
        Click("shop_Gui.robotInApp_Btn");
        Assert.Equal("已解锁：超级机器人", Text("inAppInfo_Gui.info_Txt"));
        Assert.True(ui.level_Manager.MegaRobot.army_Toggle.interactable);
        // The robot purchase unlocks only its own army. Stealth stays locked until the combo
        // below.
        Assert.False(ui.level_Manager.Stealth.army_Toggle.interactable);
        Click("inApp_Gui.unlockCombo_DominatorZeppelinRobotBM30Stealth");
        Assert.True(Active("inAppInfo_Gui.inAppInfo_Panel"));
        Assert.All(ui.level_Manager.EpicArmies(), army => Assert.True(army.army_Toggle.interactable));
    }

    [Fact]
    public void RestorePurchasesRunsForApplePlatformsOnly()
    {
        Click("main_Gui.restorePurchases_Btn");
        Assert.DoesNotContain("RestoreTransactions", log.ToString());
        // Restore is logged only after switching from the default Android platform to iPhone.
        Application.platform = RuntimePlatform.IPhonePlayer;
        Click("main_Gui.restorePurchases_Btn");
        Assert.Contains("RestoreTransactions", log.ToString());
    }

    [Fact]
    public void FreeGemsVideoGivesGemsUntilTodaysCountIsSpent()
    {
        Click("main_Gui.inApp_Btn", "inApp_Gui.noAds_Btn");
        Assert.Contains("video shown", log.ToString());
        Assert.Equal(100, Gems);
        // One video adds 100 gems and lowers the day's count from 5 to 4.
        Assert.Equal(4, PlayerPrefs.GetInt("DiamondCount"));
        // With the count forced to 0, the next video gives no gems and shows the daily-limit tip.
        PlayerPrefs.SetInt("DiamondCount", 0);
        Click("inApp_Gui.noAds_Btn");
        Assert.Equal(100, Gems);
        Assert.Equal("今日领取已达上限明日再来领取！！！", Text("message_Gui.message_Txt"));
    }

    [Fact]
    public void ShopBrowsesRoundAndBuysWithEnoughGems()
    {
        Click("main_Gui.shop_Btn");
        Assert.Equal("支配者", Text("shop_Gui.name_Txt"));
        // Browsing wraps round: previous from the first army reaches the last, and two steps on
        // from there land on the zeppelin.
        Click("shop_Gui.previous_Btn");
        Assert.Equal("潜行者", Text("shop_Gui.name_Txt"));
        Click("shop_Gui.next_Btn", "shop_Gui.next_Btn");
        Assert.Equal("齐柏林飞船", Text("shop_Gui.name_Txt"));
        Click("shop_Gui.infoBoss_Btn");
        Assert.StartsWith("齐柏林飞船", Text("shop_Gui.info_Txt"));
        Click("shop_Gui.infoBossBack_Btn", "shop_Gui.buy_Btn");
        Assert.Equal("钻石不足！", Text("message_Gui.message_Txt"));
        Assert.False(ui.level_Manager.Zeppelin.army_Toggle.interactable);
        // The first buy fails on an empty balance. With 9000 gems it succeeds and leaves 1000, so
        // the zeppelin costs 8000.
        ui.UnlockGems(9000, false);
        Click("shop_Gui.buy_Btn");
        Assert.Equal(1000, Gems);
        Assert.Equal("已拥有", Text("shop_Gui.owned_Txt"));
        Assert.True(ui.level_Manager.Zeppelin.army_Toggle.interactable);
        // A second buy of an owned army takes nothing.
        Click("shop_Gui.buy_Btn");
        Assert.Equal(1000, Gems);
        Click("shop_Gui.back_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
    }

    [Fact]
    public void SocialRewardsAreGivenOnceAndTheirButtonsHide()
    {
        // Both rewards are claimed in one pass, 500 each to make 1000, and the claimed button
        // hides.
        Click("main_Gui.shop_Btn", "shop_Gui.facebookReward_Btn", "shop_Gui.twitterReward_Btn");
        Assert.Contains("OpenURL https://www.facebook.com/", log.ToString());
        Assert.Equal(1000, Gems);
        Assert.False(ui.shop_Gui.twitterReward_Btn.gameObject.activeSelf);
        // After a restart the facebook button is already hidden, and pressing it adds nothing.
        Load();
        Click("main_Gui.shop_Btn", "shop_Gui.facebookReward_Btn");
        Assert.False(ui.shop_Gui.facebookReward_Btn.gameObject.activeSelf);
        Assert.Equal(1000, Gems);
    }
}
