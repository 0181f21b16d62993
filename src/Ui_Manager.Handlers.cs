/*
 * Drives every screen of the game and the rewards and purchases behind them. ShowOnly switches
 * between full screens. Popups such as messages, pause and purchase info open over the current
 * screen and close on the next ShowOnly. Gameplay state lives in Level_Manager, while lasting
 * progress sits in PlayerPrefs keys shared with Level_Manager, Shop_Manager, the ad code and the
 * audio code. Methods that change gems or unlocks save first and then refresh the texts that show
 * them. A battle runs OpenSetUpArmy, then CheckCanStartGame, then Level_Manager's timed battle,
 * then GameOver.
 */
using System;
using CloudSave;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// The other half of Ui_Manager: its fields, Start, and the handlers that CanvasInitialize wires.
public partial class Ui_Manager
{
    public Main_Gui main_Gui;
    public Settings_Gui settings_Gui;
    public InApp_Gui inApp_Gui;
    public InAppSpecial_Gui inAppSpecial_Gui;
    public SetUpArmy_Gui setUpArmy_Gui;
    public Game_Gui game_Gui;
    public Pause_Gui pause_Gui;
    public GameOver_Gui gameOver_Gui;
    public Shop_Gui shop_Gui;
    public UpgradeStatsValues_Gui upgradeStatsValues_Gui;
    public MultiplayerConnect_Gui multiplayerConnect_Gui;
    public LevelStats_Gui levelStats_Gui;
    public LeaderBoard_Gui leaderBoard_Gui;
    public InAppInfo_Gui inAppInfo_Gui;
    public Message_Gui message_Gui;
    public Level_Manager level_Manager;
    public Audio_Manager audio_Manager;
    public Shop_Manager shop_Manager;
    public ShareManager shareManager;
    public InAppManager inAppManager;
    public LastPressed_AdButton Last_AdButton;
    private bool canTakeDailyReward;

    private void Start()
    {
        for (int i = 0; i < setUpArmy_Gui.level_Btns.Length; i++)
        {
            // Copies the loop index so each listener keeps its own level. A for variable is shared
            // by all closures and would read 20 at click time.
            int level = i;
            setUpArmy_Gui.level_Btns[i].onClick.AddListener(delegate {
                level_Manager.levelIndex = level;
                OpenSetUpArmy();
                audio_Manager.MenuClick();
            });
        }
        CanvasInitialize();
        RefreshGems();
        // Opens the main menu first; ShowOnly also closes any panels left active in the scene.
        ShowOnly(main_Gui.main_Panel);
    }

    /// <summary>Shows one screen and closes every other panel.</summary>
    private void ShowOnly(GameObject panel)
    {
        GameObject[] panels = { main_Gui.main_Panel, main_Gui.tutorial_Panel, settings_Gui.settings_Panel, settings_Gui.cloudSave_Panel,
            inApp_Gui.inApp_Panel, inAppSpecial_Gui.inAppSpecial_Panel, setUpArmy_Gui.setUpArmy_Panel, game_Gui.game_Panel,
            game_Gui.surrender_Panel, pause_Gui.pause_Panel, gameOver_Gui.gameOver_Panel, shop_Gui.shop_Panel, shop_Gui.infoBoss_Panel,
            upgradeStatsValues_Gui.upgradeStatsValues_Panel, multiplayerConnect_Gui.multiplayerConnect_Panel,
            leaderBoard_Gui.leaderBoard_Panel, inAppInfo_Gui.inAppInfo_Panel, message_Gui.message_Panel };
        // A panel missing from this list is left as it is, so every new screen or popup must be
        // added here.
        foreach (GameObject p in panels)
        {
            p.SetActive(p == panel);
        }
    }

    public void RefreshGems()
    {
        string gems = PlayerPrefs.GetInt("Gems").ToString();
        main_Gui.gems_Txt.text = gems;
        inApp_Gui.gems_Txt.text = gems;
        // Also redraws the shop, whose gem text shows the same count.
        shop_Manager.ShowArmy();
    }

    #region Main
    public void OpenSetUpArmy()
    {
        ShowOnly(setUpArmy_Gui.setUpArmy_Panel);
        // SetupLevel resets gold, units and the enemy value before the texts below read them.
        level_Manager.SetupLevel();
        ResetPlaceRemoveBtn();
        SetLevelButtons();
        SetAvailableTexts();
    }

    private void CloseSetUpArmy() { ShowOnly(main_Gui.main_Panel); }

    private void CheckCanPlayMultiplayer()
    {
        // Only reachability is checked: with no network at all, a tip shows and the current screen
        // stays.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            TipText("没有网络连接，请检查网络！");
            return;
        }
        ShowOnly(multiplayerConnect_Gui.multiplayerConnect_Panel);
    }

    private void OpenTutorialPanel() { main_Gui.tutorial_Panel.SetActive(true); }

    private void CloseTutorialPanel() { main_Gui.tutorial_Panel.SetActive(false); }

    private void StartTutorial()
    {
        CloseTutorialPanel();
        // The tutorial always runs in level mode on level 0.
        level_Manager.gameMode = GameMode.Levels;
        level_Manager.levelIndex = 0;
        OpenSetUpArmy();
        TipText("选择一个军队，然后点击战场布置军队");
    }

    private void OpenSettings() { ShowOnly(settings_Gui.settings_Panel); }

    private void CloseSettings() { ShowOnly(main_Gui.main_Panel); }

    private void OpenLeaderBoard()
    {
        leaderBoard_Gui.InitLeaderBoardPlayers();
        ShowOnly(leaderBoard_Gui.leaderBoard_Panel);
    }

    private void CloseLeaderBoard() { ShowOnly(main_Gui.main_Panel); }

    private void OpenShop()
    {
        // Refreshes the reward buttons and shop texts before the panel shows.
        shop_Gui.InitValues();
        ShowOnly(shop_Gui.shop_Panel);
    }

    private void CloseShop() { ShowOnly(main_Gui.main_Panel); }

    private void OpenUpgradeStatsValues() { ShowOnly(upgradeStatsValues_Gui.upgradeStatsValues_Panel); }

    private void CloseUpgradeStatsValues() { ShowOnly(main_Gui.main_Panel); }

    private void RestorePurchases() { inAppManager.RestorePurchases(); }

    private void OpenInAppGui() { ShowOnly(inApp_Gui.inApp_Panel); }

    private void CloseInAppGui() { ShowOnly(main_Gui.main_Panel); }

    private void OpenInAppSpecialGui() { ShowOnly(inAppSpecial_Gui.inAppSpecial_Panel); }

    private void CloseInAppSpecialGui() { ShowOnly(main_Gui.main_Panel); }

    private void SetCrossPromotionState(bool state) { main_Gui.crossPromotion_Btn.gameObject.SetActive(state); }
    #endregion

    #region Settings
    private void InitToggles()
    {
        // Music and Sound default to on, matching Audio_Manager; AutoAction defaults to off.
        settings_Gui.music_Toggle.isOn = PlayerPrefs.GetInt("Music", 1) == 1;
        settings_Gui.sound_Toggle.isOn = PlayerPrefs.GetInt("Sound", 1) == 1;
        settings_Gui.settings_Toggle.isOn = true;
        settings_Gui.levelstats_Toggle.isOn = false;
        level_Manager.AutoAction_Toggle.isOn = PlayerPrefs.GetInt("AutoAction") == 1;
    }

    private void ResetSettingsPanels()
    {
        settings_Gui.settingsTab_Panel.SetActive(true);
        settings_Gui.levelstatsTab_Panel.SetActive(false);
        settings_Gui.cloudSave_Panel.SetActive(false);
    }

    private void SettingPanel(bool status)
    {
        settings_Gui.settingsTab_Panel.SetActive(status);
        // The two tabs exclude each other: showing one turns the other's toggle off.
        if (status) settings_Gui.levelstats_Toggle.isOn = false;
    }

    private void LevelstatsPanel(bool status)
    {
        settings_Gui.levelstatsTab_Panel.SetActive(status);
        if (!status) return;
        settings_Gui.settings_Toggle.isOn = false;
        // Rebuilds the stats from the saved stars each time the tab opens.
        LevelStats_Initialize();
    }

    private void HandleMusic(bool status)
    {
        PlayerPrefs.SetInt("Music", status ? 1 : 0);
        PlayerPrefs.Save();
        audio_Manager.SetMusic(status);
    }

    private void HandleSound(bool status)
    {
        PlayerPrefs.SetInt("Sound", status ? 1 : 0);
        // The key is only saved here; Audio_Manager reads it on every sound, so the change applies
        // at once.
        PlayerPrefs.Save();
    }

    private void LinkFacebook() { Application.OpenURL("https://www.facebook.com/"); }

    private void LinkTwitter() { Application.OpenURL("https://twitter.com/"); }

    private void ShowAchievements() { Social.ShowAchievementsUI(); }

    private void OpenCloudSavePanel() { settings_Gui.cloudSave_Panel.SetActive(true); }

    private void CloseCloudSavePanel() { settings_Gui.cloudSave_Panel.SetActive(false); }

    // Progress as the cloud keeps it: these values, in this order, joined by commas.
    private static string[] ProgressKeys()
    {
        // 28 keys: Gems, NoAds and UnlockedLevel at 0 to 2, the five epic keys at 3 to 7, then
        // Stars0 to Stars19 at 8 to 27. The 8 is 3 plus the epic key count.
        string[] keys = new string[8 + Level_Manager.levelsCount];
        new[] { "Gems", "NoAds", "UnlockedLevel" }.CopyTo(keys, 0);
        Level_Manager.epicKeys.CopyTo(keys, 3);
        for (int i = 0; i < Level_Manager.levelsCount; i++)
        {
            keys[8 + i] = "Stars" + i;
        }
        return keys;
    }

    private void SaveToCloud()
    {
        // Every key is read as an int, a missing one as 0, and the values are joined in
        // ProgressKeys order.
        SavedGames.Save(string.Join(",", Array.ConvertAll(ProgressKeys(), key => PlayerPrefs.GetInt(key).ToString())));
        TipText("进度已保存到云端");
    }

    private void LoadFromCloud()
    {
        string data = SavedGames.Load();
        // An empty or missing save shows a tip and changes nothing.
        if (string.IsNullOrEmpty(data))
        {
            TipText("云端还没有存档");
            return;
        }
        // Values are matched to keys by position, so the saved order must equal ProgressKeys.
        string[] keys = ProgressKeys(), values = data.Split(',');
        for (int i = 0; i < keys.Length; i++)
        {
            PlayerPrefs.SetInt(keys[i], int.Parse(values[i]));
        }
        PlayerPrefs.Save();
        // Redraws everything the loaded keys feed: gem texts, epic toggles, level buttons and
        // stats.
        RefreshGems();
        InitArmiesUIs();
        SetLevelButtons();
        LevelStats_Initialize();
        TipText("云端进度已加载");
    }
    #endregion

    #region InApp
    public void SetupInAppProduct(InAppProducts product, string price, string title, string description)
    {
        // The enum value indexes all three arrays; for example, Gempack_7000 writes slot 2.
        inApp_Gui.price_Txts[(int)product].text = price;
        inApp_Gui.title_Txts[(int)product].text = title;
        inApp_Gui.description_Txts[(int)product].text = description;
    }

    private void Purchase_Combo_Dominator_Zeppelin() { inAppManager.Purchase_Combo_Dominator_Zeppelin(); }

    private void Purchase_Combo_Dominator_Zeppelin_Robot() { inAppManager.Purchase_Combo_Dominator_Zeppelin_Robot(); }

    private void Purchase_Combo_Dominator_Zeppelin_Robot_BM30() { inAppManager.Purchase_Combo_Dominator_Zeppelin_Robot_BM30(); }

    private void Purchase_Combo_Dominator_Zeppelin_Robot_BM30_Stealth() { inAppManager.Purchase_Combo_Dominator_Zeppelin_Robot_BM30_Stealth(); }

    private void PurchaseDominator() { inAppManager.Purchase_Dominator(); }

    private void PurchaseZeppelin() { inAppManager.Purchase_Zeppelin(); }

    private void PurchaseMegaRobot() { inAppManager.Purchase_Robot(); }

    private void PurchaseBM30() { inAppManager.Purchase_BM30(); }

    private void PurchaseStealth() { inAppManager.Purchase_Stealth(); }

    private void PurchaseGempack_2500() { inAppManager.PurchaseGempack_2500(); }

    private void PurchaseGempack_7000() { inAppManager.PurchaseGempack_7000(); }

    private void PurchaseGempack_15000() { inAppManager.PurchaseGempack_15000(); }

    private void PurchaseGempack_50000() { inAppManager.PurchaseGempack_50000(); }

    private void Purchase_SpecialOffer_Gempack_5000() { inAppManager.Purchase_SF_Gempack_5000(); }

    private void Purchase_SpecialOffer_Gempack_40000() { inAppManager.Purchase_SF_Gempack_40000(); }

    private void SetInAppSpecialButtons()
    {
        inAppSpecial_Gui.special5000_Txt.text = "特惠 5000 钻石";
        inAppSpecial_Gui.special40000_Txt.text = "特惠 40000 钻石";
    }

    public void UnlockNoAds(bool showInfo)
    {
        PlayerPrefs.SetInt("NoAds", 1);
        PlayerPrefs.Save();
        // The popup opens only when showInfo is true; quiet callers pass false.
        if (showInfo) OpenInAppInfoPanel("广告已去除");
    }

    public void UnlockGems(int amount, bool showInfo)
    {
        // Adds to the stored total, so repeated rewards accumulate; RefreshGems then updates every
        // gem text.
        PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + amount);
        PlayerPrefs.Save();
        RefreshGems();
        if (showInfo) OpenInAppInfoPanel("获得 " + amount + " 钻石");
    }

    /// <summary>
    /// The indices follow epicKeys: Dominator 0, Zeppelin 1, MegaRobot 2, BM30 3, Stealth 4.
    /// </summary>
    public void UnlockDominator(bool showInfo) { UnlockEpicArmies(showInfo, 0); }

    public void UnlockZeppelin(bool showInfo) { UnlockEpicArmies(showInfo, 1); }

    public void UnlockMegaRobot(bool showInfo) { UnlockEpicArmies(showInfo, 2); }

    public void UnlockBM30(bool showInfo) { UnlockEpicArmies(showInfo, 3); }

    public void UnlockStealth(bool showInfo) { UnlockEpicArmies(showInfo, 4); }

    public void Unlock_Dominator_Zeppelin(bool showInfo) { UnlockEpicArmies(showInfo, 0, 1); }

    public void Unlock_Dominator_Zeppelin_Robot(bool showInfo) { UnlockEpicArmies(showInfo, 0, 1, 2); }

    public void Unlock_Dominator_Zeppelin_Robot_BM30(bool showInfo) { UnlockEpicArmies(showInfo, 0, 1, 2, 3); }

    public void Unlock_Dominator_Zeppelin_Robot_BM30_Stealth(bool showInfo) { UnlockEpicArmies(showInfo, 0, 1, 2, 3, 4); }

    public void UnlockEpicArmies(bool showInfo, params int[] epics)
    {
        string names = "";
        foreach (int epic in epics)
        {
            // Unlocking an owned army just sets its key to 1 again. names collects a
            // space-separated list for the popup.
            PlayerPrefs.SetInt(Level_Manager.epicKeys[epic], 1);
            names += Level_Manager.epicNames[epic] + " ";
        }
        PlayerPrefs.Save();
        // Makes the new armies' toggles selectable and returns the setup tabs to the first
        // category. RefreshGems also redraws the shop's owned text.
        InitArmiesUIs();
        RefreshGems();
        if (showInfo) OpenInAppInfoPanel("已解锁：" + names.Trim());
    }

    private void OpenInAppInfoPanel(string text)
    {
        Debug.Log("InAppInfo: " + text);
        inAppInfo_Gui.info_Txt.text = text;
        inAppInfo_Gui.inAppInfo_Panel.SetActive(true);
    }

    private void CloseInAppInfoPanel() { inAppInfo_Gui.inAppInfo_Panel.SetActive(false); }

    // The reward video's callback: one of today's free gem rewards.
    public void OnPurchaseFreeSuccess(string rewardId)
    {
        // Takes one from the DiamondCount that SetDateTimeVariables sets to 5 on each new day.
        PlayerPrefs.SetInt("DiamondCount", PlayerPrefs.GetInt("DiamondCount") - 1);
        UnlockGems(100, false);
        TipText("获得 100 钻石");
        audio_Manager.Reward();
    }

    /// <summary>
    /// All tips share the message popup, which stays over the current screen until closed.
    /// </summary>
    public void TipText(string text) { OpenInfoPanel("提示", text); }

    private void OpenInfoPanel(string title, string text)
    {
        Debug.Log(title + ": " + text);
        message_Gui.title_Txt.text = title;
        message_Gui.message_Txt.text = text;
        message_Gui.message_Panel.SetActive(true);
    }

    private void CloseMessage() { message_Gui.message_Panel.SetActive(false); }
    #endregion

    #region SetUpArmy
    private void ResetPlaceRemoveBtn()
    {
        level_Manager.removeMode = false;
        setUpArmy_Gui.placeRemove_Txt.text = "布置";
        // With AutoAction on, clicks choose between placing and removing by themselves, so this
        // button hides.
        setUpArmy_Gui.placeRemoveArmy_Btn.gameObject.SetActive(!level_Manager.AutoAction_Toggle.isOn);
    }

    public void InitArmiesUIs()
    {
        ArmyInspector[] epics = level_Manager.EpicArmies();
        for (int i = 0; i < epics.Length; i++)
        {
            // An epic army is selectable only while its key says owned.
            epics[i].army_Toggle.interactable = level_Manager.IsEpicOwned(i);
        }
        ShowArmyCategory(0);
    }

    private void SetLevelButtons()
    {
        bool levels = level_Manager.gameMode == GameMode.Levels;
        for (int i = 0; i < setUpArmy_Gui.level_Btns.Length; i++)
        {
            // Levels up to UnlockedLevel are playable, so a missing key still allows level 0. In
            // Custom every level button is disabled.
            setUpArmy_Gui.level_Btns[i].interactable = levels && i <= PlayerPrefs.GetInt("UnlockedLevel");
        }
        setUpArmy_Gui.playFirstIncomplete_Btn.gameObject.SetActive(levels);
        setUpArmy_Gui.changeLevelDesign_Btn.gameObject.SetActive(!levels);
    }

    public void SetAvailableTexts()
    {
        // Numbers are shown 1-based: levelIndex 0 and customMap 0 both read as 1.
        setUpArmy_Gui.level_Txt.text = level_Manager.gameMode == GameMode.Levels ? "关卡 " + (level_Manager.levelIndex + 1) : "自定义地图 " + (level_Manager.customMap + 1);
        setUpArmy_Gui.gold_Txt.text = level_Manager.gold.ToString();
        // Shows units used over the limit, for example 3/8 on level 3.
        setUpArmy_Gui.army_Txt.text = level_Manager.armyUsed + "/" + level_Manager.armyLimit;
    }

    private void SoldiersArmyUIs(bool status) { if (status) ShowArmyCategory(0); }

    private void TanksArmyUIs(bool status) { if (status) ShowArmyCategory(1); }

    private void AirArmyUIs(bool status) { if (status) ShowArmyCategory(2); }

    private void HeavyArmyUIs(bool status) { if (status) ShowArmyCategory(3); }

    private void SpecialArmyUIs(bool status) { if (status) ShowArmyCategory(4); }

    private void EpicArmyUIs(bool status) { if (status) ShowArmyCategory(5); }

    // The category tabs work as one group: one is on, and only its armies show.
    private void ShowArmyCategory(int category)
    {
        Toggle[] tabs = { setUpArmy_Gui.Soldiers_Toggle, setUpArmy_Gui.Tanks_Toggle, setUpArmy_Gui.Air_Toggle,
            setUpArmy_Gui.Heavy_Toggle, setUpArmy_Gui.Special_Toggle, setUpArmy_Gui.Epic_Toggle };
        ArmyInspector[][] categories = level_Manager.Categories();
        for (int i = 0; i < tabs.Length; i++)
        {
            // Relies on tabs and categories sharing index order; the Epic tab is index 5, matching
            // EpicArmies.
            tabs[i].isOn = i == category;
            foreach (ArmyInspector army in categories[i])
            {
                army.army_Toggle.gameObject.SetActive(i == category);
            }
        }
    }

    private void AutoAction(bool status)
    {
        PlayerPrefs.SetInt("AutoAction", status ? 1 : 0);
        PlayerPrefs.Save();
        // Same rule as ResetPlaceRemoveBtn: the manual place/remove button shows only without
        // AutoAction.
        setUpArmy_Gui.placeRemoveArmy_Btn.gameObject.SetActive(!status);
    }

    private void PlaceRemoveArmy()
    {
        // Switches between placing and removing; Level_Manager.Update reads removeMode on each
        // click.
        level_Manager.removeMode = !level_Manager.removeMode;
        setUpArmy_Gui.placeRemove_Txt.text = level_Manager.removeMode ? "清理" : "布置";
    }

    private void ResetArmies()
    {
        level_Manager.RemoveAllUnits();
        SetAvailableTexts();
    }

    private void PlayFirstIncompleteLevel()
    {
        level_Manager.levelIndex = level_Manager.FirstIncompleteLevel();
        // Restarts the setup on that level, dropping any units already placed.
        level_Manager.SetupLevel();
        SetAvailableTexts();
    }

    private void CheckCanStartGame()
    {
        // A battle needs at least one player unit, and in Custom also a nonzero enemy value, which
        // keeps Stars from dividing by 0.
        if (level_Manager.armyUsed == 0)
        {
            TipText("请先布置你的军队！");
            return;
        }
        if (level_Manager.gameMode == GameMode.Custom && level_Manager.EnemyArmyValue() == 0)
        {
            TipText("请先布置敌人的军队！");
            return;
        }
        // The screen switches before StartBattle, so the battle runs under the game panel.
        ShowOnly(game_Gui.game_Panel);
        level_Manager.StartBattle();
    }

    private void AdLogic()
    {
        // The callback reads Last_AdButton when the video ends, not when it started.
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = delegate (ShowResult result) {
            // Only a fully watched video pays; a skipped or failed one shows a tip.
            if (result != ShowResult.Finished)
            {
                TipText("看完广告才有奖励");
                return;
            }
            if (Last_AdButton == LastPressed_AdButton.BonusGold)
            {
                // Gold and army bonuses change the current setup only; SetupLevel resets both on
                // the next setup.
                level_Manager.gold += 500;
            }
            else if (Last_AdButton == LastPressed_AdButton.BonusArmy)
            {
                level_Manager.armyLimit += 2;
            }
            else
            {
                // The remaining case, EarnConsumableGameOver, adds 100 gems, saved at once.
                UnlockGems(100, false);
            }
            SetAvailableTexts();
            audio_Manager.Reward();
        } });
    }
    #endregion

    #region Game
    private void Pause()
    {
        // A time scale of 0 freezes Level_Manager's battle clock, which counts Time.deltaTime.
        Time.timeScale = 0f;
        pause_Gui.pause_Panel.SetActive(true);
    }

    private void Resume()
    {
        Time.timeScale = 1f;
        pause_Gui.pause_Panel.SetActive(false);
    }

    private void OpenSurrenderPanel() { game_Gui.surrender_Panel.SetActive(true); }

    private void CloseSurrenderPanel() { game_Gui.surrender_Panel.SetActive(false); }

    private void Surrender()
    {
        // Resume runs first so the time scale is back to 1 before the loss screen.
        Resume();
        level_Manager.EndBattle(false);
    }

    /// <summary>The end of a battle: the result, and for a won level its stars, the next level and the score.</summary>
    public void GameOver(bool won)
    {
        ShowOnly(gameOver_Gui.gameOver_Panel);
        if (!won)
        {
            gameOver_Gui.result_Txt.text = "失败";
            return;
        }
        int stars = level_Manager.Stars();
        gameOver_Gui.result_Txt.text = "胜利 " + new string('★', stars);
        // Custom wins show stars but save nothing.
        if (level_Manager.gameMode != GameMode.Levels) return;
        int level = level_Manager.levelIndex;
        // Keeps the best result: a 1-star replay of a 3-star level stays at 3.
        PlayerPrefs.SetInt("Stars" + level, Math.Max(stars, PlayerPrefs.GetInt("Stars" + level)));
        // Unlocks the next level, capped at 19 and never lowered, so winning level 19 leaves 19.
        PlayerPrefs.SetInt("UnlockedLevel", Math.Max(Math.Min(level + 1, Level_Manager.levelsCount - 1), PlayerPrefs.GetInt("UnlockedLevel")));
        PlayerPrefs.Save();
        int totalStars = 0;
        // The score is the star sum over all levels, at most 60.
        for (int i = 0; i < Level_Manager.levelsCount; i++)
        {
            totalStars += PlayerPrefs.GetInt("Stars" + i);
        }
        // The callback only logs whether the upload worked.
        Social.ReportScore(totalStars, "leaderboard", delegate (bool success) { Debug.Log("排行榜分数 " + totalStars + (success ? " 已上传" : " 上传失败")); });
        SetLevelButtons();
    }

    private void Restart()
    {
        // OpenSetUpArmy already rebuilds the level through SetupLevel, clearing the units of both
        // sides.
        OpenSetUpArmy();
        level_Manager.ResetArmyUsedValues();
    }

    private void MainMenu()
    {
        // Restores the time scale in case the menu is reached while paused. Clearing inBattle
        // keeps an abandoned battle from ending into GameOver.
        Time.timeScale = 1f;
        level_Manager.inBattle = false;
        ShowOnly(main_Gui.main_Panel);
    }

    private void Rate() { Application.OpenURL("market://details?id=" + Application.identifier); }

    private void ConsumableBtnAnimation()
    {
        // Pulses the button to 1.1 size over 0.5 seconds; the loop count -1 repeats it without
        // end, and Yoyo plays each loop back.
        gameOver_Gui.consumables_Btn.transform.DOScale(new Vector3(1.1f, 1.1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
    }
    #endregion

    #region Shop
    private void OpenInfoBossPanel() { shop_Gui.infoBoss_Panel.SetActive(true); }

    private void CloseInfoBossPanel() { shop_Gui.infoBoss_Panel.SetActive(false); }

    private void LinkFacebookReward()
    {
        LinkFacebook();
        SocialReward("FacebookReward", shop_Gui.facebookReward_Btn);
    }

    private void LinkTwitterReward()
    {
        LinkTwitter();
        SocialReward("TwitterReward", shop_Gui.twitterReward_Btn);
    }

    // A page's gem reward is given once; its button then hides.
    private void SocialReward(string key, Button button)
    {
        // The flag is set before UnlockGems, whose Save call stores it together with the new gem
        // total.
        if (PlayerPrefs.GetInt(key) == 0)
        {
            PlayerPrefs.SetInt(key, 1);
            UnlockGems(500, false);
        }
        button.gameObject.SetActive(false);
    }
    #endregion

    #region MultiplayerConnect
    private void InitLogin()
    {
        // Only a stored account fills and locks the fields; on first use they stay editable.
        if (!PlayerPrefs.HasKey("Account")) return;
        multiplayerConnect_Gui.name_Input.text = PlayerPrefs.GetString("Account");
        multiplayerConnect_Gui.password_Input.text = PlayerPrefs.GetString("Password");
        multiplayerConnect_Gui.name_Input.interactable = false;
        multiplayerConnect_Gui.password_Input.interactable = false;
    }

    private void ShowPassword()
    {
        InputField password = multiplayerConnect_Gui.password_Input;
        // Flips between hidden and plain text; any content type other than Password becomes
        // Password.
        password.contentType = password.contentType == InputField.ContentType.Password ? InputField.ContentType.Standard : InputField.ContentType.Password;
    }

    private void ReadyPressed()
    {
        if (multiplayerConnect_Gui.name_Input.text == "" || multiplayerConnect_Gui.password_Input.text == "")
        {
            TipText("请输入用户名和密码");
            return;
        }
        // The first ready stores the entered name and password, and InitLogin then locks the
        // fields.
        if (!PlayerPrefs.HasKey("Account"))
        {
            PlayerPrefs.SetString("Account", multiplayerConnect_Gui.name_Input.text);
            PlayerPrefs.SetString("Password", multiplayerConnect_Gui.password_Input.text);
            PlayerPrefs.Save();
            InitLogin();
        }
        multiplayerConnect_Gui.ready_Btn.gameObject.SetActive(false);
        multiplayerConnect_Gui.cancel_Btn.gameObject.SetActive(true);
        // Only the interface changes: ready hides, cancel shows, and the status reads waiting.
        multiplayerConnect_Gui.status_Txt.text = "正在等待对手...";
    }

    private void CancelPressed()
    {
        multiplayerConnect_Gui.ready_Btn.gameObject.SetActive(true);
        multiplayerConnect_Gui.cancel_Btn.gameObject.SetActive(false);
        multiplayerConnect_Gui.status_Txt.text = "";
    }

    private void CloseMultiplayerConnect()
    {
        CancelPressed();
        ShowOnly(main_Gui.main_Panel);
    }

    private void SetDateTimeVariables()
    {
        // The day is a local calendar date string. A new date resets the reward flag and the five
        // free gem videos once.
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        if (PlayerPrefs.GetString("LastDay") != today)
        {
            PlayerPrefs.SetString("LastDay", today);
            PlayerPrefs.SetInt("DailyRewardTaken", 0);
            PlayerPrefs.SetInt("DiamondCount", 5);
            PlayerPrefs.Save();
        }
        canTakeDailyReward = PlayerPrefs.GetInt("DailyRewardTaken") == 0;
    }

    private void SetStarImages()
    {
        for (int i = 0; i < multiplayerConnect_Gui.star_Imgs.Length; i++)
        {
            // Days already taken this round light their stars: DailyRewardDay 3 lights stars 0 to
            // 2.
            multiplayerConnect_Gui.star_Imgs[i].SetActive(i < PlayerPrefs.GetInt("DailyRewardDay"));
        }
    }

    /// <summary>
    /// Day 0 gives 100 gems and day 6 gives 700.
    /// </summary>
    private static int DailyRewardGems(int day) { return 100 * (day + 1); }

    private void SetDailyRewardPanels()
    {
        int day = PlayerPrefs.GetInt("DailyRewardDay");
        for (int i = 0; i < multiplayerConnect_Gui.day_Panels.Length; i++)
        {
            multiplayerConnect_Gui.day_Panels[i].SetActive(i == day);
        }
        multiplayerConnect_Gui.dailyReward_Txt.text = canTakeDailyReward ? "第" + (day + 1) + "天：" + DailyRewardGems(day) + " 钻石" : "明天再来";
    }

    private void GetDailyReward()
    {
        if (!canTakeDailyReward)
        {
            TipText("今天的奖励已经领取，明天再来！");
            return;
        }
        int day = PlayerPrefs.GetInt("DailyRewardDay");
        PlayerPrefs.SetInt("DailyRewardTaken", 1);
        // Advances the day and wraps after the last panel: with seven panels, day 6 goes back to
        // 0.
        PlayerPrefs.SetInt("DailyRewardDay", (day + 1) % multiplayerConnect_Gui.day_Panels.Length);
        canTakeDailyReward = false;
        // Pays for the day read before the advance; for example, day 2 gives 300 gems.
        UnlockGems(DailyRewardGems(day), false);
        TipText("每日奖励：" + DailyRewardGems(day) + " 钻石");
        SetStarImages();
        SetDailyRewardPanels();
    }
    #endregion

    #region LevelStats
    private void LevelStats_Initialize()
    {
        for (int i = 0; i < Level_Manager.levelsCount; i++)
        {
            int stars = PlayerPrefs.GetInt("Stars" + i);
            // Rows show only up to UnlockedLevel.
            levelStats_Gui.rows[i].SetActive(i <= PlayerPrefs.GetInt("UnlockedLevel"));
            // Expects 0 to 3 stars; 2 stars give two filled places and one empty.
            levelStats_Gui.stars_Txts[i].text = new string('★', stars) + new string('☆', 3 - stars);
        }
    }
    #endregion
}
