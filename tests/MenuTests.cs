/*
 * Checks the main menu: what a fresh start shows, the settings panel and its tabs, the sound
 * toggles and their persistence, the outside links, and the panels that open from the menu. Each
 * test relies on the Scene base for cleared PlayerPrefs and a captured console log. Most checks
 * read the log text written by the player stub. Load starts a new log, so absence checks after it
 * only look at the new start.
 */
using com.unity3d.player;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void StartShowsTheMainMenuAlone()
    {
        Assert.True(Active("main_Gui.main_Panel"));
        Assert.False(Active("settings_Gui.settings_Panel"));
        Assert.False(Active("setUpArmy_Gui.setUpArmy_Panel"));
        // Music starts on a fresh start because no music setting is stored yet.
        Assert.Contains("music_Source plays", log.ToString());
    }

    [Fact]
    public void SettingsOpenWithoutBannerSwitchTabsAndClose()
    {
        Click("main_Gui.settings_Btn");
        Assert.True(Active("settings_Gui.settings_Panel"));
        // Opening settings hides the ad banner. The two tab toggles each show their own panel and
        // hide the other.
        Assert.Contains("banner hidden", log.ToString());
        Toggle("settings_Gui.levelstats_Toggle", true);
        Assert.True(Active("settings_Gui.levelstatsTab_Panel"));
        Assert.False(Active("settings_Gui.settingsTab_Panel"));
        Toggle("settings_Gui.settings_Toggle", true);
        Assert.True(Active("settings_Gui.settingsTab_Panel"));
        Assert.False(Active("settings_Gui.levelstatsTab_Panel"));
        Click("settings_Gui.back_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
        Assert.False(Active("settings_Gui.settings_Panel"));
    }

    [Fact]
    public void MusicAndSoundOffAreAppliedAndKeptAtTheNextStart()
    {
        Click("main_Gui.settings_Btn");
        // Turning music off stops the source at once. The sound setting is only seen after the
        // restart.
        Toggle("settings_Gui.music_Toggle", false);
        Assert.Contains("music_Source stops", log.ToString());
        Toggle("settings_Gui.sound_Toggle", false);
        // After the restart, music stays silent and its toggle is restored off.
        Load();
        Assert.DoesNotContain("music_Source plays", log.ToString());
        Assert.False(ui.settings_Gui.music_Toggle.isOn);
        Click("main_Gui.settings_Btn");
        // With sound off, opening settings plays no click sound. Turning music on again restarts
        // it.
        Assert.DoesNotContain("plays menuClick", log.ToString());
        Toggle("settings_Gui.music_Toggle", true);
        Assert.Contains("music_Source plays", log.ToString());
    }

    [Fact]
    public void SocialButtonsOpenTheirPages()
    {
        Click("settings_Gui.facebook_Btn", "gameOver_Gui.twitter_Btn");
        Assert.Contains("OpenURL https://www.facebook.com/", log.ToString());
        Assert.Contains("OpenURL https://twitter.com/", log.ToString());
    }

    [Fact]
    public void AchievementsAreShown()
    {
        Click("settings_Gui.achievemetns_Btn");
        Assert.Contains("achievements shown", log.ToString());
    }

    [Fact]
    public void UpgradeAndInAppPanelsOpenAndClose()
    {
        // Each entry holds the opening button, the panel it shows and the back button. Every panel
        // must replace the main panel and hand it back when closed.
        foreach (string[] p in new[] {
            new[] { "main_Gui.upgradeStatsValues_Btn", "upgradeStatsValues_Gui.upgradeStatsValues_Panel", "upgradeStatsValues_Gui.back_Btn" },
            new[] { "main_Gui.inApp_Btn", "inApp_Gui.inApp_Panel", "inApp_Gui.back_Btn" },
            new[] { "main_Gui.InAppSpecial_Btn", "inAppSpecial_Gui.inAppSpecial_Panel", "inAppSpecial_Gui.back_Btn" } })
        {
            Click(p[0]);
            Assert.True(Active(p[1]));
            Assert.False(Active("main_Gui.main_Panel"));
            Click(p[2]);
            Assert.False(Active(p[1]));
            Assert.True(Active("main_Gui.main_Panel"));
        }
    }

    [Fact]
    public void TutorialPanelOpensAndCloses()
    {
        Click("main_Gui.openTutorialPanel_Btn");
        Assert.True(Active("main_Gui.tutorial_Panel"));
        Click("main_Gui.closeTutorialPanel_Btn");
        Assert.False(Active("main_Gui.tutorial_Panel"));
    }

    [Fact]
    public void MessageOkClosesATip()
    {
        // The base makes the network reachable. Cutting it makes the multiplayer button post a
        // tip, which gives a message to close.
        Application.internetReachability = NetworkReachability.NotReachable;
        Click("main_Gui.playMultiplayer_Btn");
        Assert.True(Active("message_Gui.message_Panel"));
        Click("message_Gui.ok_Btn");
        Assert.False(Active("message_Gui.message_Panel"));
    }

    [Fact]
    public void NoAdsStopsInterstitialsAndBanner()
    {
        Click("main_Gui.shop_Btn");
        // Opening the shop shows an interstitial while no NoAds key is set.
        Assert.Contains("interstitial 2 shown", log.ToString());
        PlayerPrefs.SetInt("NoAds", 1);
        // The log is cleared after NoAds is set, so the checks below only see output from the
        // later clicks. Those show neither ads nor a banner, but the back sound still plays.
        log.GetStringBuilder().Clear();
        Click("shop_Gui.back_Btn", "main_Gui.settings_Btn");
        Assert.DoesNotContain("interstitial", log.ToString());
        Assert.DoesNotContain("banner", log.ToString());
        Assert.Contains("plays menuBack_Clip", log.ToString());
    }
}
