/*
 * Exercises army setup and battles. Units are placed by tapping at x positions, and buttons,
 * toggles and taps are driven through the player stub. Battles end only after
 * Level_Manager.battleDuration frames. Level 1 starts with 1000 gold and a limit of 5 units.
 * Stars, the unlocked level and gems are read back from PlayerPrefs. The Place and WinFirstLevel
 * helpers open the current level, so their tests start on level 1 unless a win has moved it on.
 */
using com.unity3d.player;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PlayTests : Scene
{
    [Fact]
    public void PlayLevelsOpensTheSetupOfTheCurrentLevel()
    {
        Click("main_Gui.playLevels_Btn");
        Assert.True(Active("setUpArmy_Gui.setUpArmy_Panel"));
        // A fresh start opens level 1 with 1000 gold and a limit of 5 units.
        Assert.Equal("关卡 1", Text("setUpArmy_Gui.level_Txt"));
        Assert.Equal("1000", Text("setUpArmy_Gui.gold_Txt"));
        Assert.Equal("0/5", Text("setUpArmy_Gui.army_Txt"));
        Click("setUpArmy_Gui.back_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
    }

    [Fact]
    public void CustomModePlacesForTheEnemyRightOfTheMiddleAndChangesMaps()
    {
        Click("main_Gui.playCustom_Btn");
        Assert.Equal("自定义地图 1", Text("setUpArmy_Gui.level_Txt"));
        Toggle("level_Manager.M16.army_Toggle", true);
        // The tap at -2, left of the middle, is the player's side and doesn't count as the enemy
        // army, so start is refused.
        UnityPlayer.Tap(-2, 0);
        Click("setUpArmy_Gui.startGame_Btn");
        Assert.Equal("请先布置敌人的军队！", Text("message_Gui.message_Txt"));
        // A tap right of the middle places an M16 for the enemy: gold drops from 1000 to 900 and
        // the enemy value rises to 100.
        UnityPlayer.Tap(2, 0);
        Assert.Equal("900", Text("setUpArmy_Gui.gold_Txt"));
        Assert.Equal(100, ui.level_Manager.EnemyArmyValue());
        // Changing the map resets the gold and clears the enemy army.
        Click("setUpArmy_Gui.changeLevelDesign_Btn");
        Assert.Equal("自定义地图 2", Text("setUpArmy_Gui.level_Txt"));
        Assert.Equal("1000", Text("setUpArmy_Gui.gold_Txt"));
        Assert.Equal(0, ui.level_Manager.EnemyArmyValue());
        // The preset enemy army is worth 500.
        Click("setUpArmy_Gui.setEnemyArmy_Btn");
        Assert.Equal(500, ui.level_Manager.EnemyArmyValue());
    }

    [Fact]
    public void StartTutorialOpensTheFirstLevelWithATip()
    {
        Click("main_Gui.openTutorialPanel_Btn", "main_Gui.startTutorialPanel_Btn");
        Assert.False(Active("main_Gui.tutorial_Panel"));
        Assert.True(Active("setUpArmy_Gui.setUpArmy_Panel"));
        Assert.Equal("关卡 1", Text("setUpArmy_Gui.level_Txt"));
        Assert.True(Active("message_Gui.message_Panel"));
    }

    [Fact]
    public void CategoriesShowTheirArmiesAndLockedEpicsCantBeChosen()
    {
        Click("main_Gui.playLevels_Btn");
        Assert.True(ui.level_Manager.M16.army_Toggle.gameObject.activeSelf);
        // Choosing a category shows only its armies and turns the other category toggles off.
        Toggle("setUpArmy_Gui.Air_Toggle", true);
        Assert.True(ui.level_Manager.B25.army_Toggle.gameObject.activeSelf);
        Assert.False(ui.level_Manager.M16.army_Toggle.gameObject.activeSelf);
        Assert.False(ui.setUpArmy_Gui.Soldiers_Toggle.isOn);
        Toggle("level_Manager.B25.army_Toggle", true);
        Assert.Equal("已选择：金币 850", Text("setUpArmy_Gui.selectedArmy_Txt"));
        Toggle("setUpArmy_Gui.Epic_Toggle", true);
        // Dominator is locked, so its toggle won't turn on and the B25 selection stays.
        Toggle("level_Manager.Dominator.army_Toggle", true);
        Assert.False(ui.level_Manager.Dominator.army_Toggle.isOn);
        Assert.True(ui.level_Manager.B25.army_Toggle.isOn);
        // After unlocking, Dominator can be chosen, at a cost of 1500, and that deselects B25.
        ui.UnlockDominator(false);
        Toggle("setUpArmy_Gui.Epic_Toggle", true);
        Toggle("level_Manager.Dominator.army_Toggle", true);
        Assert.Equal("已选择：金币 1500", Text("setUpArmy_Gui.selectedArmy_Txt"));
        Assert.False(ui.level_Manager.B25.army_Toggle.isOn);
    }

    [Fact]
    public void UnitsArePlacedForGoldWithinTheLimitAndRemovedForItBack()
    {
        // Placing one TankE100 leaves 100 of 1000, so it costs 900. A second at -2 is refused for
        // lack of gold.
        Place("Tanks", "TankE100", -1);
        UnityPlayer.Tap(-2, 0);
        Assert.Equal("金币不足！", Text("message_Gui.message_Txt"));
        Assert.Equal("100", Text("setUpArmy_Gui.gold_Txt"));
        // This button switches to removal. The tap at -1 takes the tank back and refunds its 900.
        Click("setUpArmy_Gui.placeRemoveArmy_Btn");
        UnityPlayer.Tap(-1, 0);
        Assert.Equal("1000", Text("setUpArmy_Gui.gold_Txt"));
        Assert.Equal("0/5", Text("setUpArmy_Gui.army_Txt"));
        Click("setUpArmy_Gui.placeRemoveArmy_Btn");
        Toggle("setUpArmy_Gui.Soldiers_Toggle", true);
        Toggle("level_Manager.M16.army_Toggle", true);
        // Six M16s at 100 each are affordable, but the limit of 5 refuses the sixth.
        for (int x = 1; x <= 6; x++) UnityPlayer.Tap(-x, 0);
        Assert.Equal("军队数量已达上限！", Text("message_Gui.message_Txt"));
        Assert.Equal("5/5", Text("setUpArmy_Gui.army_Txt"));
        // In auto mode the place/remove button hides. A tap on the occupied -1 removes a unit
        // (4/5), and a tap on the empty spot at (-1, 3) places one (5/5).
        Toggle("level_Manager.AutoAction_Toggle", true);
        Assert.False(ui.setUpArmy_Gui.placeRemoveArmy_Btn.gameObject.activeSelf);
        UnityPlayer.Tap(-1, 0);
        Assert.Equal("4/5", Text("setUpArmy_Gui.army_Txt"));
        UnityPlayer.Tap(-1, 3);
        Assert.Equal("5/5", Text("setUpArmy_Gui.army_Txt"));
        // Reset removes every unit and refunds all gold.
        Click("setUpArmy_Gui.resetArmy_Btn");
        Assert.Equal("0/5", Text("setUpArmy_Gui.army_Txt"));
        Assert.Equal("1000", Text("setUpArmy_Gui.gold_Txt"));
    }

    [Fact]
    public void AdBonusesGiveGoldArmyLimitOrGemsWhenTheAdIsFinished()
    {
        // Ads finish by default. The gold bonus adds 500 (1000 to 1500) and the army bonus raises
        // the limit from 5 to 7.
        Click("main_Gui.playLevels_Btn", "setUpArmy_Gui.bonusGold_Btn", "setUpArmy_Gui.bonusArmy_Btn");
        Assert.Equal("1500", Text("setUpArmy_Gui.gold_Txt"));
        Assert.Equal("0/7", Text("setUpArmy_Gui.army_Txt"));
        Click("gameOver_Gui.consumables_Btn");
        Assert.Equal(100, Gems);
        // After a skipped ad the gold stays 1500.
        Advertisement.nextResult = ShowResult.Skipped;
        Click("setUpArmy_Gui.bonusGold_Btn");
        Assert.Equal("1500", Text("setUpArmy_Gui.gold_Txt"));
    }

    [Fact]
    public void NoArmyNoBattle()
    {
        Click("main_Gui.playLevels_Btn", "setUpArmy_Gui.startGame_Btn");
        Assert.Equal("请先布置你的军队！", Text("message_Gui.message_Txt"));
        Assert.False(Active("game_Gui.game_Panel"));
    }

    [Fact]
    public void WonBattleSavesStarsUnlocksTheNextLevelAndReportsTheScore()
    {
        Place("Tanks", "TankMedium", -1, -2);
        Click("setUpArmy_Gui.startGame_Btn");
        Assert.True(Active("game_Gui.game_Panel"));
        // One frame short of battleDuration the battle is still running, and the next frame ends
        // it.
        UnityPlayer.Frame(Level_Manager.battleDuration - 1);
        Assert.False(Active("gameOver_Gui.gameOver_Panel"));
        UnityPlayer.Frame(1);
        // Two medium tanks win level 1 with three stars. The level-1 stars go to Stars0, and
        // UnlockedLevel moves to 1.
        Assert.Equal("胜利 ★★★", Text("gameOver_Gui.result_Txt"));
        Assert.Equal(3, PlayerPrefs.GetInt("Stars0"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel"));
        // The score uploaded to the leaderboard is the star count of the win.
        Assert.Contains("排行榜分数 3 已上传", log.ToString());
        Click("main_Gui.leaderboard_Btn");
        Assert.StartsWith("1. ", Text("leaderBoard_Gui.player_Txts.0"));
        Click("leaderBoard_Gui.back_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
    }

    [Fact]
    public void StarsGrowWithTheArmysStrengthAndAWeakArmyLoses()
    {
        // One unit each against level 1: TankMedium loses, TankPanzer wins one star and TankE100
        // wins two. Each Place reopens the setup, which starts with no units.
        foreach (string[] battle in new[] { new[] { "TankMedium", "失败" }, new[] { "TankPanzer", "胜利 ★" }, new[] { "TankE100", "胜利 ★★" } })
        {
            Place("Tanks", battle[0], -1);
            Click("setUpArmy_Gui.startGame_Btn");
            UnityPlayer.Frame(Level_Manager.battleDuration);
            Assert.Equal(battle[1], Text("gameOver_Gui.result_Txt"));
        }
        // The strengths rise in order, so the stored 2 is both the best and the latest result. The
        // test doesn't tell these apart.
        Assert.Equal(2, PlayerPrefs.GetInt("Stars0"));
        // The two-star win unlocked level 2, which stores its stars under Stars1.
        Click("setUpArmy_Gui.level_Btns.1");
        Place("Soldiers", "M16", -1);
        Click("setUpArmy_Gui.startGame_Btn");
        UnityPlayer.Frame(Level_Manager.battleDuration);
        Assert.Equal("失败", Text("gameOver_Gui.result_Txt"));
        Assert.Equal(0, PlayerPrefs.GetInt("Stars1"));
    }

    [Fact]
    public void LockedLevelsCantBeChosenAndTheFirstIncompleteIsSet()
    {
        // Level 2 is still locked, so its button leaves level 1 chosen.
        Click("main_Gui.playLevels_Btn", "setUpArmy_Gui.level_Btns.1");
        Assert.Equal("关卡 1", Text("setUpArmy_Gui.level_Txt"));
        WinFirstLevel();
        Click("gameOver_Gui.restart_Btn");
        Assert.Equal("关卡 1", Text("setUpArmy_Gui.level_Txt"));
        // After the win, restart reopens level 1, and this button moves to level 2, which starts
        // with 1500 gold.
        Click("setUpArmy_Gui.playFirstIncomplete_Btn");
        Assert.Equal("关卡 2", Text("setUpArmy_Gui.level_Txt"));
        Assert.Equal("1500", Text("setUpArmy_Gui.gold_Txt"));
        Click("setUpArmy_Gui.level_Btns.0");
        Assert.Equal("关卡 1", Text("setUpArmy_Gui.level_Txt"));
    }

    [Fact]
    public void PauseStopsTheBattleClockAndItsMenuWorks()
    {
        Place("Tanks", "TankMedium", -1, -2);
        Click("setUpArmy_Gui.startGame_Btn", "game_Gui.pause_Btn");
        // Pausing sets the time scale to 0. Even twice battleDuration frames don't end the battle,
        // because paused frames aren't counted.
        Assert.Equal(0f, Time.timeScale);
        UnityPlayer.Frame(2 * Level_Manager.battleDuration);
        Assert.True(Active("game_Gui.game_Panel"));
        Click("pause_Gui.resume_Btn");
        UnityPlayer.Frame(Level_Manager.battleDuration);
        Assert.True(Active("gameOver_Gui.gameOver_Panel"));
        Place("Tanks", "TankMedium", -1);
        // Surrendering from the pause menu loses and restores the time scale to 1.
        Click("setUpArmy_Gui.startGame_Btn", "game_Gui.pause_Btn", "pause_Gui.surrender_Btn");
        Assert.Equal("失败", Text("gameOver_Gui.result_Txt"));
        Assert.Equal(1f, Time.timeScale);
        Place("Tanks", "TankMedium", -1);
        // Leaving for the menu from pause ends the battle, so later frames bring no game-over
        // panel.
        Click("setUpArmy_Gui.startGame_Btn", "game_Gui.pause_Btn", "pause_Gui.menu_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
        UnityPlayer.Frame(Level_Manager.battleDuration);
        Assert.False(Active("gameOver_Gui.gameOver_Panel"));
    }

    [Fact]
    public void SurrenderPanelConfirmLosesAndRefuseCloses()
    {
        Place("Tanks", "TankMedium", -1, -2);
        Click("setUpArmy_Gui.startGame_Btn", "game_Gui.surrender_Btn");
        Assert.True(Active("game_Gui.surrender_Panel"));
        Click("game_Gui.refuse_surrender_Btn");
        Assert.False(Active("game_Gui.surrender_Panel"));
        Click("game_Gui.surrender_Btn", "game_Gui.confirm_surrender_Btn");
        Assert.Equal("失败", Text("gameOver_Gui.result_Txt"));
        Assert.Equal(0, PlayerPrefs.GetInt("Stars0"));
    }

    [Fact]
    public void AfterTheBattleRateShareAndMenu()
    {
        WinFirstLevel();
        // After a win the consumables button is scaled up to 1.1.
        Assert.Equal(1.1f, ui.gameOver_Gui.consumables_Btn.transform.localScale.x);
        Click("gameOver_Gui.rate_Btn", "gameOver_Gui.share_Btn");
        Assert.Contains("OpenURL market://details?id=" + Application.identifier, log.ToString());
        // The share output carries percent-encoded text.
        Assert.Contains("%E7%AC%AC1%E5%85%B3", log.ToString());
        Click("gameOver_Gui.menu_Btn");
        Assert.True(Active("main_Gui.main_Panel"));
    }

    [Fact]
    public void LevelStatsShowARowPerOpenLevelWithItsStars()
    {
        WinFirstLevel();
        Click("gameOver_Gui.menu_Btn", "main_Gui.settings_Btn");
        Toggle("settings_Gui.levelstats_Toggle", true);
        Assert.Equal("★★★", Text("levelStats_Gui.stars_Txts.0"));
        Assert.Equal("☆☆☆", Text("levelStats_Gui.stars_Txts.1"));
        // After one win two levels are open, so rows 0 and 1 show and row 2 stays hidden. Row 1
        // shows empty stars because that level hasn't been won.
        Assert.True(Active("levelStats_Gui.rows.1"));
        Assert.False(Active("levelStats_Gui.rows.2"));
    }
}
