/*
 * Wires every button and toggle of the game's menus to its handler in one pass: main menu,
 * settings, in-app store, special offers, army setup, in-game, shop, upgrades, multiplayer login,
 * game over, pause, leaderboard and message panels. Most regions first run that panel's setup
 * calls, then register lambdas. A typical lambda logs the press, often requests an ad through
 * MyAdvertisementManager, calls a method of this class or of level_Manager or shop_Manager, and
 * ends with an audio_Manager cue. State that one handler hands to a later call, such as
 * level_Manager.gameMode or Last_AdButton, is written just before that call. Listeners are
 * appended, never replaced, so each run of this wiring adds one more copy of every handler.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.Events;

public partial class Ui_Manager : MonoBehaviour
{
    /// <summary>
    /// Registers every listener with UnityEvent.AddListener, which appends rather than replaces. If
    /// this method ran twice, a single press would run each handler twice and play its sound twice.
    /// Setup calls placed at the head of a region run before that region's listeners exist. So any
    /// toggle value or button state they set fires none of the handlers wired below them.
    /// </summary>
    private void CanvasInitialize()
    {
        // InitToggles and SetCrossPromotionState(false) run before any onValueChanged listener is
        // attached. Any toggle value they change at this point therefore triggers none of the
        // settings, category, auto-action or army handlers.
        InitToggles();
        SetCrossPromotionState(false);

        #region Main
        // gameMode is assigned before OpenSetUpArmy, so the setup screen opens with Levels already
        // chosen. ResetArmyUsedValues then runs after the screen is open. The click cue comes
        // last, as in almost every handler in this method.
        main_Gui.playLevels_Btn.onClick.AddListener(delegate {
            Debug.Log("点击Levels等级按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            level_Manager.gameMode = GameMode.Levels;
            OpenSetUpArmy();
            level_Manager.ResetArmyUsedValues();
            audio_Manager.MenuClick();
        });

        // This is the same sequence as the Levels button but with GameMode.Custom. The two
        // handlers differ only in the mode written before OpenSetUpArmy, so a change to the setup
        // entry flow has to be made in both.
        main_Gui.playCustom_Btn.onClick.AddListener(delegate {
            Debug.Log("点击Custom定制按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            level_Manager.gameMode = GameMode.Custom;
            OpenSetUpArmy();
            level_Manager.ResetArmyUsedValues();
            audio_Manager.MenuClick();
        });
        // Unlike the Levels and Custom buttons, this one requests no inner ad and sets no gameMode
        // here. Entry goes through CheckCanPlayMultiplayer, and the army usage values are reset
        // whatever that check decides.
        main_Gui.playMultiplayer_Btn.onClick.AddListener(delegate {//多人联机按钮
            Debug.Log("点击主界面-playMultiplayer_Btn按钮");
            CheckCanPlayMultiplayer();
            level_Manager.ResetArmyUsedValues();
            audio_Manager.MenuClick();
        });
        // The open, close and start tutorial buttons each request an inner ad with argument 2
        // before acting. Leaving the tutorial panel therefore makes the same ad request as
        // entering it.
        main_Gui.openTutorialPanel_Btn.onClick.AddListener(delegate {//教学按钮
            Debug.Log("点击打开Tutorial按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            OpenTutorialPanel();
            audio_Manager.MenuClick();
        });
        main_Gui.closeTutorialPanel_Btn.onClick.AddListener(delegate {//关闭Tutorial按钮
            Debug.Log("点击关闭Tutorial按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            CloseTutorialPanel();
            audio_Manager.MenuClick();
        });
        main_Gui.startTutorialPanel_Btn.onClick.AddListener(delegate {//Tutorial开始按钮
            Debug.Log("点击开始Tutorial按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            StartTutorial();
            audio_Manager.MenuClick();
        });
        // Settings and shop pass false to OnShowBannerAds before opening their panel. The upgrade
        // button and the menu buttons on the game-over and pause panels pass true. In each case
        // the flag is set before the panel method runs.
        main_Gui.settings_Btn.onClick.AddListener(delegate {//设置按钮
            Debug.Log("点击settings设置按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            MyAdvertisementManager.OnShowBannerAds(false);
            OpenSettings();
            audio_Manager.MenuClick();
        });
        // Leaderboard, restore purchases and the special-offer button skip the inner ad request
        // that the other main-menu buttons make.
        main_Gui.leaderboard_Btn.onClick.AddListener(delegate {//排行榜按钮
            Debug.Log("点击leaderboard排行榜按钮");
            OpenLeaderBoard();
            audio_Manager.MenuClick();
        });
        main_Gui.shop_Btn.onClick.AddListener(delegate {//商店按钮
            Debug.Log("点击shop史诗按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            MyAdvertisementManager.OnShowBannerAds(false);
            OpenShop();
            audio_Manager.MenuClick();
        });
        main_Gui.upgradeStatsValues_Btn.onClick.AddListener(delegate {//升级按钮
            Debug.Log("点击upgrade升级按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            MyAdvertisementManager.OnShowBannerAds(true);
            OpenUpgradeStatsValues();
            audio_Manager.MenuClick();
        });
        main_Gui.restorePurchases_Btn.onClick.AddListener(delegate {//恢复购买按钮
            Debug.Log("点击purchase购买按钮");
            RestorePurchases();
            audio_Manager.MenuClick();
        });
        main_Gui.inApp_Btn.onClick.AddListener(delegate {//内购商店按钮
            Debug.Log("点击inapp商店按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            OpenInAppGui();
            audio_Manager.MenuClick();
        });
        // Opens the special-offer panel, whose buttons are prepared by SetInAppSpecialButtons in
        // the Inapp_Special region below. By the time any press can reach this handler, that setup
        // has already run.
        main_Gui.InAppSpecial_Btn.onClick.AddListener(delegate {//内购特殊物品按钮
            Debug.Log("点击InAppSpecial_Btn按钮");
            OpenInAppSpecialGui();
            audio_Manager.MenuClick();
        });

        #endregion

        #region Settings
        // ResetSettingsPanels runs before the settings toggles get their listeners. Whatever panel
        // or toggle state it sets therefore calls none of SettingPanel, LevelstatsPanel,
        // HandleMusic or HandleSound.
        ResetSettingsPanels();

        //脸书设置按钮
        settings_Gui.facebook_Btn.onClick.AddListener(delegate {
            Debug.Log("点击facebook_Btn按钮");
            LinkFacebook();
            audio_Manager.MenuClick();
        });
        //推特设置按钮                             
        settings_Gui.twitter_Btn.onClick.AddListener(delegate {
            LinkTwitter();
            audio_Manager.MenuClick();
        });
        //成就设置按钮
        settings_Gui.achievemetns_Btn.onClick.AddListener(delegate {
            Debug.Log("点击设置achievemetns按钮");
            ShowAchievements();
            audio_Manager.MenuClick();
        });
        //返回设置按钮
        settings_Gui.back_Btn.onClick.AddListener(delegate {
            Debug.Log("点击设置back_Btn按钮");
            CloseSettings();
            audio_Manager.MenuBack();
        });
        //云存储设置按钮
        settings_Gui.cloud_Btn.onClick.AddListener(delegate {
            // The cloud buttons form one sub-flow: cloud_Btn opens the panel, cloudSave_Btn and
            // cloudLoad_Btn act from it, and cloudBack_Btn closes it. All four play MenuClick,
            // including the cloud back button, where the other back buttons in this method use
            // MenuBack.
            Debug.Log("点击设置cloud_Btn按钮");
            OpenCloudSavePanel();
            audio_Manager.MenuClick();
        });
        //云保存设置按钮
        settings_Gui.cloudSave_Btn.onClick.AddListener(delegate {
            Debug.Log("点击设置cloudSave_Btn按钮");
            SaveToCloud();
            audio_Manager.MenuClick();
        });
        //云加载设置按钮
        settings_Gui.cloudLoad_Btn.onClick.AddListener(delegate {
            Debug.Log("点击设置cloudLoad_Btn按钮");
            LoadFromCloud();
            audio_Manager.MenuClick();
        });
        //云返回设置按钮
        settings_Gui.cloudBack_Btn.onClick.AddListener(delegate {
            Debug.Log("点击设置cloudBack_Btn按钮");
            CloseCloudSavePanel();
            audio_Manager.MenuClick();
        });
        //设置Toggle按钮控件
        settings_Gui.settings_Toggle.onValueChanged.AddListener(delegate (bool status) {
            // Toggle listeners receive the toggle's new isOn value and run on both switch-on and
            // switch-off. status is passed straight through, so SettingPanel(false) runs whenever
            // this toggle turns off. Of the four settings toggles, only this one requests an inner
            // ad.
            Debug.Log("点击设置settings_Toggle按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            SettingPanel(status);
            audio_Manager.MenuClick();
        });
        //等级状态Toggle按钮控件
        settings_Gui.levelstats_Toggle.onValueChanged.AddListener(delegate (bool status) {
            Debug.Log("点击设置levelstats_Toggle按钮");
            LevelstatsPanel(status);
            audio_Manager.MenuClick();
        });
        //音乐Toggle按钮控件
        settings_Gui.music_Toggle.onValueChanged.AddListener(delegate (bool status) {
            // HandleMusic and HandleSound get the new toggle state on every change. The click cue
            // is played after each call returns.
            Debug.Log("点击设置music_Toggle按钮");
            HandleMusic(status);
            audio_Manager.MenuClick();
        });
        //音效Toggle按钮控件
        settings_Gui.sound_Toggle.onValueChanged.AddListener(delegate (bool status) {
            Debug.Log("点击设置sound_Toggle按钮");
            HandleSound(status);
            audio_Manager.MenuClick();
        });

        #endregion

        #region InApp
        //2倍连击支配者飞机大炮
        inApp_Gui.unlockCombo_DominatorZeppelin.onClick.AddListener(delegate {
            // Each unlock button calls its own Purchase method and then the click. The click plays
            // as soon as the Purchase call returns, whatever the purchase outcome.
            Debug.Log("点击2倍连击按钮");
            Purchase_Combo_Dominator_Zeppelin();
            audio_Manager.MenuClick();
        });
        //连击支配者飞机大炮机器人
        inApp_Gui.unlockCombo_DominatorZeppelinRobot.onClick.AddListener(delegate {
            Debug.Log("点击3倍连击按钮");
            Purchase_Combo_Dominator_Zeppelin_Robot();
            audio_Manager.MenuClick();
        });
        //4连击支配者飞机大炮机器人炸弹卡车
        inApp_Gui.unlockCombo_DominatorZeppelinRobotBM30.onClick.AddListener(delegate {
            Debug.Log("点击4倍连击按钮");
            Purchase_Combo_Dominator_Zeppelin_Robot_BM30();
            audio_Manager.MenuClick();
        });
        //5连击支配者飞机大炮机器人炸弹幽灵卡车
        inApp_Gui.unlockCombo_DominatorZeppelinRobotBM30Stealth.onClick.AddListener(delegate {
            Debug.Log("点击5倍连击按钮");
            Purchase_Combo_Dominator_Zeppelin_Robot_BM30_Stealth();
            audio_Manager.MenuClick();
        });
        //支配者
        inApp_Gui.unlock_Dominator.onClick.AddListener(delegate {
            Debug.Log("点击支配者按钮");
            PurchaseDominator();
            audio_Manager.MenuClick();
        });
        //飞机大炮
        inApp_Gui.unlock_Zeppelin.onClick.AddListener(delegate {
            Debug.Log("点击齐柏林飞船按钮");
            PurchaseZeppelin();
            audio_Manager.MenuClick();
        });
        //超级机器人购买按钮
        inApp_Gui.unlock_Robot.onClick.AddListener(delegate {
            Debug.Log("点击超级机器人按钮");
            PurchaseMegaRobot();
            audio_Manager.MenuClick();
        });
        //火箭炸弹卡车购买按钮
        inApp_Gui.unlock_BM30.onClick.AddListener(delegate {
            Debug.Log("点击火箭卡车按钮");
            PurchaseBM30();
            audio_Manager.MenuClick();
        });
        //潜行者购买按钮
        inApp_Gui.unlock_Stealth.onClick.AddListener(delegate {
            Debug.Log("点击潜行者按钮");
            PurchaseStealth();
            audio_Manager.MenuClick();
        });
        //钻石包购买按钮
        inApp_Gui.gempack_2500.onClick.AddListener(delegate {
            // The four gem-pack handlers differ only in the Purchase method they call. The 2500
            // pack logs after its purchase call, the others before.
            PurchaseGempack_2500();
            Debug.Log("购买2500钻石");
            audio_Manager.MenuClick();
        });
        inApp_Gui.gempack_7000.onClick.AddListener(delegate {
            Debug.Log("购买7000钻石");
            PurchaseGempack_7000();
            audio_Manager.MenuClick();
        });
        inApp_Gui.gempack_15000.onClick.AddListener(delegate {
            Debug.Log("购买15000钻石");
            PurchaseGempack_15000();
            audio_Manager.MenuClick();
        });
        inApp_Gui.gempack_50000.onClick.AddListener(delegate {
            Debug.Log("购买50000钻石");
            PurchaseGempack_50000();
            audio_Manager.MenuClick();
        });
        //观看广告领取金币/钻石按钮
        inApp_Gui.noAds_Btn.onClick.AddListener(delegate {
            // The click is played before the limit check, so a refused press still makes a sound.
            Debug.Log("点击皇冠noAds_Btn");
            audio_Manager.MenuClick();
            //应用商店视频广告
            if (PlayerPrefs.GetInt("DiamondCount") <= 0)
            {
                TipText("今日领取已达上限明日再来领取！！！");
                return;
            }
            // AndroidJavaClass holds a JNI reference that the using block disposes once the three
            // static fields are written. The static values remain on the Java class after
            // disposal. All three fields are set before OnShowVideoAds, so the GameObject name,
            // the method name "OnPurchaseFreeSuccess" and the id "1" are in place when the video
            // ad is requested.
            using (AndroidJavaClass video = new AndroidJavaClass("org.roid.mio.media.RewardVideoLoader"))
            {
                video.SetStatic("rewardObject", gameObject.name);
                video.SetStatic("rewardFunction", "OnPurchaseFreeSuccess");
                video.SetStatic("rewardId", "1");
            }
            MyAdvertisementManager.OnShowVideoAds();
        });
        //内购物品界面返回按钮
        inApp_Gui.back_Btn.onClick.AddListener(delegate {
            Debug.Log("点击back_Btn");
            // Leaving the store panel plays MenuBack, like the other back buttons apart from the
            // cloud back button.
            CloseInAppGui();
            audio_Manager.MenuBack();
        });
        #endregion

        #region Inapp_Special
        // SetInAppSpecialButtons prepares the special-offer panel before its two offer buttons and
        // its back button are wired. Those handlers follow the same purchase-then-click shape as
        // the store region.
        SetInAppSpecialButtons();
        //特别提供购买按钮
        inAppSpecial_Gui.unlockSpecial_5000Gems_Btn.onClick.AddListener(delegate {
            Debug.Log("点击unlockSpecial_5000Gems_Btn");
            Purchase_SpecialOffer_Gempack_5000();
            audio_Manager.MenuClick();
        });
        inAppSpecial_Gui.unlockSpecial_40000Gems_Btn.onClick.AddListener(delegate {
            Debug.Log("点击unlockSpecial_40000Gems_Btn");
            Purchase_SpecialOffer_Gempack_40000();
            audio_Manager.MenuClick();
        });
        //内购物品界面返回按钮
        inAppSpecial_Gui.back_Btn.onClick.AddListener(delegate {
            Debug.Log("点击inAppSpecial_Gui.back_Btn");
            CloseInAppSpecialGui();
            audio_Manager.MenuBack();
        });
        #endregion

        #region SetUpArmy
        // These four calls prepare the setup screen before any of its category or army toggles has
        // a listener. Initial isOn values set there therefore run no handler.
        ResetPlaceRemoveBtn();
        InitArmiesUIs();
        SetLevelButtons();
        SetAvailableTexts();
        //设置初始敌军按钮
        setUpArmy_Gui.setEnemyArmy_Btn.onClick.AddListener(delegate {
            // Creating the enemy army plays no sound and requests no ad, unlike the other
            // setup-screen buttons.
            Debug.Log("点击setUpArmy_Gui--setEnemyArmy_Btn--按钮");
            level_Manager.CreateLevel();
        });
        //开始游戏按钮
        setUpArmy_Gui.startGame_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--startGame_Btn--出发按钮");
            // The inner ad is requested before CheckCanStartGame, so it is requested whatever that
            // check decides.
            MyAdvertisementManager.OnShowInnerAds(2);
            CheckCanStartGame();
            audio_Manager.MenuClick();
        });
        //布置、清理军队按钮
        setUpArmy_Gui.placeRemoveArmy_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--placeRemoveArmy_Btn--按钮");
            PlaceRemoveArmy();
            audio_Manager.MenuClick();
        });
        //从第一场没完成播放按钮
        setUpArmy_Gui.playFirstIncomplete_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--playFirstIncomplete_Btn--按钮");
            PlayFirstIncompleteLevel();
            audio_Manager.MenuClick();
        });
        //重置军队布局按钮
        setUpArmy_Gui.resetArmy_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--resetArmy_Btn--按钮");
            ResetArmies();
            audio_Manager.MenuClick();
        });
        //改变布置自定义军队按钮
        setUpArmy_Gui.changeLevelDesign_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--changeLevelDesign_Btn--按钮");
            // ChangeLevelDesignCustom runs before ResetArmies, so the army reset works on the
            // level design just changed.
            level_Manager.ChangeLevelDesignCustom();
            ResetArmies();
            audio_Manager.MenuClick();
        });
        //设置布局返回按钮
        setUpArmy_Gui.back_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--back_Btn--按钮");
            // Leaving the setup screen resets neither gameMode nor the army usage values here. The
            // next Levels, Custom or multiplayer press writes or resets them again on entry.
            CloseSetUpArmy();
            audio_Manager.MenuBack();
        });//Back Button
        //Bonus金币按钮
        setUpArmy_Gui.bonusGold_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--bonusGold_Btn--按钮");
            // Last_AdButton is written before AdLogic, recording which button started the ad flow.
            // The bonus gold, bonus army and game-over consumables buttons share AdLogic and
            // differ only in this value. A new caller of AdLogic that skips setting the field
            // leaves whatever value the previous button wrote.
            Last_AdButton = LastPressed_AdButton.BonusGold;
            AdLogic();
            audio_Manager.MenuClick();
        });
        //Bonus军队按钮
        setUpArmy_Gui.bonusArmy_Btn.onClick.AddListener(delegate {
            Debug.Log("点击setUpArmy_Gui--bonusArmy_Btn--按钮");
            Last_AdButton = LastPressed_AdButton.BonusArmy;
            AdLogic();
            audio_Manager.MenuClick();
        });
        //兵种UI
        setUpArmy_Gui.Soldiers_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            // The six category toggles pass their new state straight to matching ArmyUIs methods.
            // Each method therefore runs on both select and deselect, and the click plays both
            // times.
            Debug.Log("点击setUpArmy_Gui--Soldiers_Toggle--按钮");
            SoldiersArmyUIs(status);
            audio_Manager.MenuClick();
        });
        setUpArmy_Gui.Tanks_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            Debug.Log("点击setUpArmy_Gui--Tanks_Toggle--按钮");
            TanksArmyUIs(status);
            audio_Manager.MenuClick();
        });
        setUpArmy_Gui.Air_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            Debug.Log("点击setUpArmy_Gui--Air_Toggle--按钮");
            AirArmyUIs(status);
            audio_Manager.MenuClick();
        });
        setUpArmy_Gui.Heavy_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            Debug.Log("点击setUpArmy_Gui--Heavy_Toggle--按钮");
            HeavyArmyUIs(status);
            audio_Manager.MenuClick();
        });
        setUpArmy_Gui.Special_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            Debug.Log("点击setUpArmy_Gui--Special_Toggle--按钮");
            SpecialArmyUIs(status);
            audio_Manager.MenuClick();
        });
        setUpArmy_Gui.Epic_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            Debug.Log("点击setUpArmy_Gui--Epic_Toggle--按钮");
            EpicArmyUIs(status);
            audio_Manager.MenuClick();
        });
        //自动游戏动作
        level_Manager.AutoAction_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            // AutoAction_Toggle is a field of level_Manager, but its handler is wired here.
            // AutoAction receives the new state on every change, on or off.
            Debug.Log("点击level_Manager--AutoAction_Toggle--按钮");
            AutoAction(status);
            audio_Manager.MenuClick();
        });
        //军队勾选控件
        level_Manager.HelicopterMachineGun.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            // Each army toggle acts only when switched on. A status of false returns without
            // touching the inspector or playing a sound. So when a change of selection turns one
            // unit's toggle off and another's on, only the newly selected unit's values reach
            // SetValuesArmyInspector and only one click is heard.
            if (status == true)
            {
                Debug.Log("点击level_Manager--HelicopterMachineGun--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.HelicopterMachineGun);
                audio_Manager.MenuClick();
            }
        });
        // Every army toggle from here to the end of the region repeats this guarded handler. Each
        // passes SetValuesArmyInspector the same level_Manager field whose toggle it listens on. A
        // unit added to level_Manager gets no inspector update from this method unless a matching
        // block is added.
        level_Manager.HelicopterRockets.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--HelicopterRockets--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.HelicopterRockets);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.TankE100.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--TankE100--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.TankE100);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.TankMedium.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--TankMedium--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.TankMedium);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Sniper.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Sniper--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Sniper);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.MachineGun.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--MachineGun--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.MachineGun);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Drone.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Drone--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Drone);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.TankGrille.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--TankGrille--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.TankGrille);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.M16.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--M16--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.M16);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.AK47.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--AK47--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.AK47);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.AAMachineGun.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--AAMachineGun--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.AAMachineGun);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Bazooka.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Bazooka--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Bazooka);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.HelicopterBomber.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--HelicopterBomber--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.HelicopterBomber);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Truck.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Truck--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Truck);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.AAJeep.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--AAJeep--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.AAJeep);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.WarplaneSpitfire.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--WarplaneSpitfire--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.WarplaneSpitfire);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.TankPanzer.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--TankPanzer--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.TankPanzer);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.TankT71.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--TankT71--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.TankT71);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Artillery.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Artillery--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Artillery);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.B25.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--B25--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.B25);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Mortar.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Mortar--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Mortar);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.KTO.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--KTO--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.KTO);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Flamethrower.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Flamethrower--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Flamethrower);
                audio_Manager.MenuClick();
            }
        });
        // These last five units share names with the five single-unit purchase buttons of the
        // store region and the shop. Their toggles use the same guard as the rest.
        level_Manager.Dominator.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Dominator--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Dominator);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Zeppelin.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Zeppelin--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Zeppelin);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.MegaRobot.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--MegaRobot--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.MegaRobot);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.BM30.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--BM30--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.BM30);
                audio_Manager.MenuClick();
            }
        });
        level_Manager.Stealth.army_Toggle.onValueChanged.AddListener(delegate (bool status)
        {
            if (status == true)
            {
                Debug.Log("点击level_Manager--Stealth--army_Toggle--按钮");
                level_Manager.SetValuesArmyInspector(level_Manager.Stealth);
                audio_Manager.MenuClick();
            }
        });
        #endregion

        #region Game
        //暂停按钮
        game_Gui.pause_Btn.onClick.AddListener(delegate {
            Debug.Log("点击game_Gui--pause_Btn--按钮");
            // The inner ad is requested before Pause runs.
            MyAdvertisementManager.OnShowInnerAds(2);
            Pause();
            audio_Manager.MenuClick();
        });
        //投降按钮
        game_Gui.surrender_Btn.onClick.AddListener(delegate {
            Debug.Log("点击game_Gui--surrender_Btn--按钮");
            // surrender_Btn only opens a confirmation panel. Surrender itself runs from
            // confirm_surrender_Btn, which closes that panel first, or from the pause panel's
            // surrender button, which has no confirmation step.
            OpenSurrenderPanel();
            audio_Manager.MenuClick();
        });
        //确认投降按钮
        game_Gui.confirm_surrender_Btn.onClick.AddListener(delegate {
            Debug.Log("点击game_Gui--confirm_surrender_Btn--按钮");
            CloseSurrenderPanel();
            Surrender();
            audio_Manager.MenuClick();
        });
        //拒绝投降按钮
        game_Gui.refuse_surrender_Btn.onClick.AddListener(delegate {
            Debug.Log("点击game_Gui--refuse_surrender_Btn--按钮");
            CloseSurrenderPanel();
            audio_Manager.MenuClick();
        });
        #endregion

        #region Shop
        // shop_Gui.InitValues prepares the shop panel before its navigation and buy buttons are
        // wired.
        shop_Gui.InitValues();
        //下个武器商店按钮
        shop_Gui.next_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop_Gui--Next按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            // Next and previous each request an inner ad before moving the selection through
            // shop_Manager.
            shop_Manager.ChooseNext();
            audio_Manager.MenuClick();
        });
        //上个武器商店按钮
        shop_Gui.previous_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop_Gui--previous_Btn按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            shop_Manager.ChoosePrevious();
            audio_Manager.MenuClick();
        });
        //史诗购买按钮购买
        shop_Gui.buy_Btn.onClick.AddListener(delegate {
            Debug.Log("shop史诗购买按钮");
            // The buy button plays no sound and requests no ad. Any feedback for a buy attempt is
            // left to BuyPlayer.
            shop_Manager.BuyPlayer();
        });
        //进入武器信息界面按钮
        shop_Gui.infoBoss_Btn.onClick.AddListener(delegate {
            Debug.Log("shop史诗infoBoss_Btn按钮");
            OpenInfoBossPanel();
            audio_Manager.MenuClick();
        });
        //武器信息界面返回按钮
        shop_Gui.infoBossBack_Btn.onClick.AddListener(delegate {
            Debug.Log("shop史诗infoBossBack_Btn按钮");
            CloseInfoBossPanel();
            audio_Manager.MenuClick();
        });
        //奖励史诗武器FB按钮
        shop_Gui.facebookReward_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop史诗FB按钮");
            LinkFacebookReward();
            audio_Manager.MenuClick();
        });
        //奖励史诗武器推特按钮
        shop_Gui.twitterReward_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop-史诗推特按钮");
            LinkTwitterReward();
            audio_Manager.MenuClick();
        });
        //返回商店按钮
        shop_Gui.back_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop史诗返回按钮");
            CloseShop();
            audio_Manager.MenuBack();
        });
        //充值神话军队--支配者
        shop_Gui.dominatorInApp_Btn.onClick.AddListener(delegate {
            // These five buttons call the same Purchase methods as the single-unit buttons of the
            // store region. A unit bought from either panel therefore goes through one purchase
            // path.
            Debug.Log("点击史诗支配者");
            PurchaseDominator();
            audio_Manager.MenuClick();
        });
        //充值神话军队--齐柏林飞船
        shop_Gui.zeppelinInApp_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop史诗齐柏林飞船");
            PurchaseZeppelin();
            audio_Manager.MenuClick();
        });
        //充值神话军队--超级机器人
        shop_Gui.robotInApp_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop史诗超级机器人");
            PurchaseMegaRobot();
            audio_Manager.MenuClick();
        });
        //充值神话军队--火箭卡车
        shop_Gui.bm30InApp_Btn.onClick.AddListener(delegate {
            Debug.Log("点击shop史诗火箭卡车");
            PurchaseBM30();
            audio_Manager.MenuClick();
        });
        //充值神话军队--潜行者
        shop_Gui.stealthInApp_Btn.onClick.AddListener(delegate {
            Debug.Log("点击商店潜行者");
            PurchaseStealth();
            audio_Manager.MenuClick();
        });
        #endregion

        #region UpgradeStatsValues
        //Upgrade返回按钮
        upgradeStatsValues_Gui.back_Btn.onClick.AddListener(delegate {
            CloseUpgradeStatsValues();
            audio_Manager.MenuBack();
        });
        #endregion

        #region MultiplayerConnect
        // The multiplayer panel is prepared in a fixed order before its buttons are wired: panel
        // values, login, date and time variables, star images, then daily reward panels.
        // SetDailyRewardPanels runs after SetDateTimeVariables.
        multiplayerConnect_Gui.InitValues();
        InitLogin();
        SetDateTimeVariables();
        SetStarImages();
        SetDailyRewardPanels();
        //开始按钮
        multiplayerConnect_Gui.ready_Btn.onClick.AddListener(delegate {
            ReadyPressed();
            audio_Manager.MenuClick();
        });
        //每日奖励按钮
        multiplayerConnect_Gui.dailyReward_Btn.onClick.AddListener(delegate {
            GetDailyReward();
            // The daily reward button plays the Reward cue instead of a click.
            audio_Manager.Reward();
        });
        //取消按钮
        multiplayerConnect_Gui.cancel_Btn.onClick.AddListener(delegate {
            CancelPressed();
            audio_Manager.MenuBack();
        });
        //显示密码按钮
        multiplayerConnect_Gui.showPassword_Btn.onClick.AddListener(delegate {
            // Showing the password plays MenuBack rather than MenuClick.
            ShowPassword();
            audio_Manager.MenuBack();
        });
        //信息按钮
        multiplayerConnect_Gui.info_Btn.onClick.AddListener(delegate {
            // Passes a title and a message to OpenInfoPanel and plays no sound.
            OpenInfoPanel("登陆", "登录后，您将无法使用其他帐户。" );
        });
        //返回多人界面按钮
        multiplayerConnect_Gui.back_Btn.onClick.AddListener(delegate {
            CloseMultiplayerConnect();
            audio_Manager.MenuBack();
        });
        #endregion

        #region LevelStats
        // LevelStats gets no listeners in this method, only its four setup calls, which run in
        // this order.
        levelStats_Gui.InitializeImagesValues();
        levelStats_Gui.CloseDefault_Items();
        LevelStats_Initialize();
        ConsumableBtnAnimation();
        #endregion

        #region GameOver
        //结束重新开始按钮
        gameOver_Gui.restart_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束Restart按钮");
            MyAdvertisementManager.OnShowInnerAds(2);
            // Restart requests an inner ad before Restart runs.
            Restart();
            audio_Manager.MenuClick();
        });
        //结束返回菜单按钮
        gameOver_Gui.menu_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束-menu_Btn-按钮");
            // The banner flag is set to true and an inner ad requested before MainMenu. This is
            // the same sequence as the pause panel's menu button.
            MyAdvertisementManager.OnShowBannerAds(true);
            MyAdvertisementManager.OnShowInnerAds(2);
            MainMenu();
            audio_Manager.MenuClick();
        });
        //结束评价按钮
        gameOver_Gui.rate_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束-rate_Btn-按钮");
            Rate();
            audio_Manager.MenuClick();
        });
        //结束分享按钮
        gameOver_Gui.share_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束-share_Btn-按钮");
            // Share receives levelIndex + 1. With levelIndex 0 it gets 1; with levelIndex 9 it
            // gets 10.
            shareManager.Share(level_Manager.levelIndex + 1);
            audio_Manager.MenuClick();
        });
        //结束facebook按钮
        gameOver_Gui.facebook_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束-facebook_Btn-按钮");
            // Calls the same LinkFacebook and LinkTwitter methods as the settings panel buttons.
            LinkFacebook();
            audio_Manager.MenuClick();
        });
        //结束推特按钮
        gameOver_Gui.twitter_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束-twitter_Btn-按钮");
            LinkTwitter();
            audio_Manager.MenuClick();
        });
        //可消耗品按钮
        gameOver_Gui.consumables_Btn.onClick.AddListener(delegate {
            Debug.Log("gameOver_Gui游戏结束-consumables_Btn-按钮");
            // Same ad path as the two bonus buttons on the setup screen, with
            // EarnConsumableGameOver recorded in Last_AdButton before AdLogic.
            Last_AdButton = LastPressed_AdButton.EarnConsumableGameOver;
            AdLogic();
            audio_Manager.MenuClick();
        });
        #endregion

        #region Pause
        //暂停恢复按钮
        pause_Gui.resume_Btn.onClick.AddListener(delegate {
            Debug.Log("pause_Gui暂停-resume_Btn-按钮");
            Resume();
            audio_Manager.MenuClick();
        });
        //暂停返回菜单按钮
        pause_Gui.menu_Btn.onClick.AddListener(delegate {
            Debug.Log("pause_Gui暂停-menu_Btn-按钮");
            MyAdvertisementManager.OnShowBannerAds(true);
            MyAdvertisementManager.OnShowInnerAds(2);
            MainMenu();
            audio_Manager.MenuClick();
        });
        //暂停投降按钮
        pause_Gui.surrender_Btn.onClick.AddListener(delegate {//暂停投降
            Debug.Log("pause_Gui暂停-surrender_Btn-按钮");
            // This surrender skips the confirmation panel that the in-game surrender button opens.
            Surrender();
            audio_Manager.MenuClick();
        });
        #endregion

        #region LeaderBoard
        // InitLeaderBoardPlayers fills the leaderboard before its back button is wired. Opening
        // the panel goes through OpenLeaderBoard on the main menu.
        leaderBoard_Gui.InitLeaderBoardPlayers();
        //领导排行榜返回菜单按钮
        leaderBoard_Gui.back_Btn.onClick.AddListener(delegate {
            Debug.Log("leaderBoard_Gui--back_Btn-按钮");
            CloseLeaderBoard();
            audio_Manager.MenuBack();
        });
        #endregion

        #region InApp info
        inAppInfo_Gui.ok_Btn.onClick.AddListener(delegate {
            Debug.Log("inAppInfo_Gui--ok_Btn-按钮");
            // The in-app info panel's ok plays MenuBack, while the message panel's ok below plays
            // MenuClick.
            CloseInAppInfoPanel();
            audio_Manager.MenuBack();
        });
        #endregion

        #region Message
        //消息确认按钮
        message_Gui.ok_Btn.onClick.AddListener(delegate {
            Debug.Log("message_Gui--ok_Btn-按钮");
            CloseMessage();
            audio_Manager.MenuClick();
        });
        #endregion
       
    }
}
