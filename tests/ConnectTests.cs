/*
 * Exercises the multiplayer connect screen through the Scene base, which clears PlayerPrefs, makes
 * the network reachable and starts the scene before each test. Tests press controls by path and
 * read back texts, active flags and the saved Gems count. Load restarts the scene on the current
 * PlayerPrefs, so a test can check what survives a restart. It also replaces log and ui.
 */
using System;
using CloudSave;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ConnectTests : Scene
{
    [Fact]
    public void MultiplayerOpensOnlineAndTipsOffline()
    {
        Click("main_Gui.playMultiplayer_Btn");
        Assert.True(Active("multiplayerConnect_Gui.multiplayerConnect_Panel"));
        Click("multiplayerConnect_Gui.back_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
        // The base makes the network reachable. Cutting it here shows the same button then keeps
        // the connect panel closed and posts a tip instead.
        Application.internetReachability = NetworkReachability.NotReachable;
        Click("main_Gui.playMultiplayer_Btn");
        Assert.False(Active("multiplayerConnect_Gui.multiplayerConnect_Panel"));
        Assert.Equal("没有网络连接，请检查网络！", Text("message_Gui.message_Txt"));
    }

    [Fact]
    public void CloudSaveKeepsProgressAndLoadsItBack()
    {
        // Saving null empties the cloud slot first, so the cloud load gives the no-save tip.
        SavedGames.Save(null);
        Click("main_Gui.settings_Btn", "settings_Gui.cloud_Btn", "settings_Gui.cloudLoad_Btn");
        Assert.Equal("云端还没有存档", Text("message_Gui.message_Txt"));
        ui.UnlockGems(300, false);
        ui.UnlockZeppelin(false);
        Click("settings_Gui.cloudSave_Btn");
        // Local values are wiped and the scene restarted before the cloud load, so the 300 gems
        // and the zeppelin can only come back from the cloud save.
        PlayerPrefs.DeleteAll();
        Load();
        Click("main_Gui.settings_Btn", "settings_Gui.cloud_Btn", "settings_Gui.cloudLoad_Btn");
        Assert.Equal("300", Text("main_Gui.gems_Txt"));
        Assert.True(ui.level_Manager.Zeppelin.army_Toggle.interactable);
        Click("settings_Gui.cloudBack_Btn");
        Assert.False(Active("settings_Gui.cloudSave_Panel"));
    }

    [Fact]
    public void LoginWaitsCancelsAndIsLockedAtTheNextStart()
    {
        Click("main_Gui.playMultiplayer_Btn", "multiplayerConnect_Gui.info_Btn");
        Assert.Equal("登陆", Text("message_Gui.title_Txt"));
        Click("multiplayerConnect_Gui.showPassword_Btn");
        Assert.Equal(InputField.ContentType.Standard, ui.multiplayerConnect_Gui.password_Input.contentType);
        Click("multiplayerConnect_Gui.showPassword_Btn");
        Assert.Equal(InputField.ContentType.Password, ui.multiplayerConnect_Gui.password_Input.contentType);
        UnityPlayer.Type("multiplayerConnect_Gui.name_Input", "tester");
        Click("multiplayerConnect_Gui.ready_Btn");
        // With only a name typed, ready is refused and nothing is stored under Account.
        Assert.Equal("请输入用户名和密码", Text("message_Gui.message_Txt"));
        Assert.False(PlayerPrefs.HasKey("Account"));
        UnityPlayer.Type("multiplayerConnect_Gui.password_Input", "secret");
        Click("multiplayerConnect_Gui.ready_Btn");
        // With both fields set, ready hides itself and shows the waiting status. Cancel swaps the
        // buttons back.
        Assert.Equal("正在等待对手...", Text("multiplayerConnect_Gui.status_Txt"));
        Assert.False(ui.multiplayerConnect_Gui.ready_Btn.gameObject.activeSelf);
        Click("multiplayerConnect_Gui.cancel_Btn");
        Assert.True(ui.multiplayerConnect_Gui.ready_Btn.gameObject.activeSelf);
        Assert.False(ui.multiplayerConnect_Gui.cancel_Btn.gameObject.activeSelf);
        Load();
        // After the restart the stored name is locked: typing another name leaves tester.
        UnityPlayer.Type("multiplayerConnect_Gui.name_Input", "other");
        Assert.Equal("tester", ui.multiplayerConnect_Gui.name_Input.text);
        Assert.False(ui.multiplayerConnect_Gui.password_Input.interactable);
    }

    [Fact]
    public void DailyRewardIsGivenOnceADay()
    {
        Click("main_Gui.playMultiplayer_Btn", "multiplayerConnect_Gui.dailyReward_Btn");
        Assert.Equal(100, Gems);
        Assert.True(Active("multiplayerConnect_Gui.star_Imgs.0"));
        Assert.False(Active("multiplayerConnect_Gui.star_Imgs.1"));
        Assert.True(Active("multiplayerConnect_Gui.day_Panels.1"));
        Click("multiplayerConnect_Gui.dailyReward_Btn");
        Assert.Equal(100, Gems);
        Assert.Equal("今天的奖励已经领取，明天再来！", Text("message_Gui.message_Txt"));
        Load();
        Click("multiplayerConnect_Gui.dailyReward_Btn");
        Assert.Equal(100, Gems);
        // Backdating LastDay and zeroing DiamondCount makes the next start see a new day, which
        // refills DiamondCount to 5. The claim then lifts gems from 100 to 300, a second-day
        // reward of 200.
        PlayerPrefs.SetString("LastDay", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
        PlayerPrefs.SetInt("DiamondCount", 0);
        Load();
        Assert.Equal(5, PlayerPrefs.GetInt("DiamondCount"));
        Click("multiplayerConnect_Gui.dailyReward_Btn");
        Assert.Equal(300, Gems);
        Assert.True(Active("multiplayerConnect_Gui.star_Imgs.1"));
    }
}
