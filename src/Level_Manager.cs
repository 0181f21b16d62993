/*
 * Keeps the state of one army setup and battle: the level or custom map, the player's gold and
 * unit count, the placed units of both sides, and a timed battle. SetupLevel starts a setup,
 * SetValuesArmyInspector picks the army to place, and StartBattle begins the fight. Update turns
 * clicks on the open setup panel into placed or removed units. During a battle it counts time
 * until EndBattle hands the result to Ui_Manager.GameOver. Level rules are pure functions of the
 * level index, and owned epic armies are read from PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level_Manager : MonoBehaviour
{
    public const int levelsCount = 20;
    public const float battleDuration = 5f;
    /// <summary>
    /// PlayerPrefs keys of the five epic armies. They are parallel to epicNames, EpicArmies and the
    /// indices the unlock and shop code use, and a key set to 1 means owned.
    /// </summary>
    public static readonly string[] epicKeys = { "Dominator", "Zeppelin", "MegaRobot", "BM30", "Stealth" };
    public static readonly string[] epicNames = { "支配者", "齐柏林飞船", "超级机器人", "火箭卡车", "潜行者" };

    public Ui_Manager ui_Manager;
    public GameMode gameMode;
    public int levelIndex;
    public int customMap;
    public Toggle AutoAction_Toggle;
    public bool removeMode;
    /// <summary>
    /// gold and armyUsed cover only the player's units. enemyArmyValue is the level's fixed enemy
    /// strength, 0 in Custom.
    /// </summary>
    public int gold, armyLimit, armyUsed, enemyArmyValue;
    public bool inBattle;
    private float battleTime;
    private ArmyInspector selectedArmy;

    // A placed unit: its army, where it stands, and its side.
    private class Unit
    {
        public ArmyInspector army;
        public Vector3 position;
        public bool enemy;
    }
    private readonly List<Unit> units = new List<Unit>();

    #region Armies
    /// <summary>
    /// Each price is both what the player pays to place the army and what it adds to its side's
    /// army value.
    /// </summary>
    public ArmyInspector M16 = new ArmyInspector { price = 100 }, AK47 = new ArmyInspector { price = 120 }, Sniper = new ArmyInspector { price = 150 },
        MachineGun = new ArmyInspector { price = 180 }, Bazooka = new ArmyInspector { price = 220 }, Flamethrower = new ArmyInspector { price = 250 };
    public ArmyInspector TankMedium = new ArmyInspector { price = 500 }, TankPanzer = new ArmyInspector { price = 550 }, TankT71 = new ArmyInspector { price = 600 },
        TankGrille = new ArmyInspector { price = 700 }, TankE100 = new ArmyInspector { price = 900 };
    public ArmyInspector HelicopterMachineGun = new ArmyInspector { price = 400 }, HelicopterRockets = new ArmyInspector { price = 500 },
        HelicopterBomber = new ArmyInspector { price = 650 }, WarplaneSpitfire = new ArmyInspector { price = 700 }, B25 = new ArmyInspector { price = 850 };
    public ArmyInspector Mortar = new ArmyInspector { price = 300 }, Truck = new ArmyInspector { price = 350 }, Artillery = new ArmyInspector { price = 750 },
        KTO = new ArmyInspector { price = 800 };
    public ArmyInspector Drone = new ArmyInspector { price = 300 }, AAMachineGun = new ArmyInspector { price = 350 }, AAJeep = new ArmyInspector { price = 400 };
    public ArmyInspector Dominator = new ArmyInspector { price = 1500 }, Zeppelin = new ArmyInspector { price = 1800 }, MegaRobot = new ArmyInspector { price = 2000 },
        BM30 = new ArmyInspector { price = 2200 }, Stealth = new ArmyInspector { price = 2500 };

    /// <summary>The armies of the six categories: soldiers, tanks, air, heavy, special, epic.</summary>
    public ArmyInspector[][] Categories()
    {
        // Builds new arrays on each call. The order of the six categories is the tab order that
        // ShowArmyCategory uses, indices 0 to 5.
        return new[]
        {
            new[] { M16, AK47, Sniper, MachineGun, Bazooka, Flamethrower },
            new[] { TankMedium, TankPanzer, TankT71, TankGrille, TankE100 },
            new[] { HelicopterMachineGun, HelicopterRockets, HelicopterBomber, WarplaneSpitfire, B25 },
            new[] { Mortar, Truck, Artillery, KTO },
            new[] { Drone, AAMachineGun, AAJeep },
            EpicArmies()
        };
    }

    public ArmyInspector[] EpicArmies() { return new[] { Dominator, Zeppelin, MegaRobot, BM30, Stealth }; }

    /// <summary>
    /// epic runs 0 to 4 in epicKeys order; a missing key reads 0, so an unbought army counts as not
    /// owned.
    /// </summary>
    public bool IsEpicOwned(int epic) { return PlayerPrefs.GetInt(epicKeys[epic]) == 1; }

    public void SetValuesArmyInspector(ArmyInspector army)
    {
        selectedArmy = army;
        foreach (ArmyInspector[] category in Categories())
        {
            foreach (ArmyInspector other in category)
            {
                // Compares by reference and turns off every other army's toggle, so only the
                // chosen one stays on.
                if (other != army) other.army_Toggle.isOn = false;
            }
        }
        ui_Manager.setUpArmy_Gui.selectedArmy_Txt.text = "已选择：金币 " + army.price;
    }
    #endregion

    #region Levels
    private void Awake()
    {
        levelIndex = FirstIncompleteLevel();
    }

    /// <summary>
    /// Level rules grow linearly. Level 3 gets 1000 + 1500 = 2500 gold, a limit of 5 + 3 = 8 units,
    /// and an enemy value of 500 + 900 = 1400.
    /// </summary>
    public static int LevelGold(int level) { return 1000 + 500 * level; }

    public static int LevelArmyLimit(int level) { return 5 + level; }

    public static int LevelEnemyValue(int level) { return 500 + 300 * level; }

    public int FirstIncompleteLevel()
    {
        for (int i = 0; i < levelsCount; i++)
        {
            if (PlayerPrefs.GetInt("Stars" + i) == 0) return i;
        }
        // When every level has stars, the last level is returned.
        return levelsCount - 1;
    }

    /// <summary>A new setup of the current level: its gold and army limit, no units placed.</summary>
    public void SetupLevel()
    {
        gold = LevelGold(levelIndex);
        armyLimit = LevelArmyLimit(levelIndex);
        armyUsed = 0;
        units.Clear();
        enemyArmyValue = 0;
        // Only Levels gets a fixed enemy value; in Custom the enemy is just the units placed on
        // its side.
        if (gameMode == GameMode.Levels) CreateLevel();
    }

    public void CreateLevel()
    {
        enemyArmyValue = LevelEnemyValue(levelIndex);
        Debug.Log("敌军已设置：" + enemyArmyValue);
    }

    public void ChangeLevelDesignCustom()
    {
        // Cycles 0, 1, 2, 0, shown to the player as 1 to 3.
        customMap = (customMap + 1) % 3;
        Debug.Log("自定义地图 " + (customMap + 1));
    }

    public void ResetArmyUsedValues()
    {
        armyUsed = 0;
    }
    #endregion

    #region Placing
    private void Update()
    {
        if (inBattle)
        {
            // Time.deltaTime scales with Time.timeScale, so a pause at scale 0 stops the battle
            // clock.
            battleTime += Time.deltaTime;
            // A tie is a loss, because the player's value must be strictly greater.
            if (battleTime >= battleDuration) EndBattle(PlayerArmyValue() > EnemyArmyValue());
            return;
        }
        if (!Input.GetMouseButtonDown(0) || !ui_Manager.setUpArmy_Gui.setUpArmy_Panel.activeSelf) return;
        Vector3 point = Input.mousePosition;
        // Hit test: the first unit in list order within 0.5 of the click on both axes.
        Unit hit = units.Find(u => Math.Abs(u.position.x - point.x) < 0.5f && Math.Abs(u.position.y - point.y) < 0.5f);
        // With AutoAction on, a click on a unit removes it and a click elsewhere places one.
        // Otherwise removeMode decides, and a remove click on empty ground does nothing.
        if (AutoAction_Toggle.isOn ? hit != null : removeMode)
        {
            if (hit != null) RemoveUnit(hit);
        }
        else
        {
            // The field's middle is x = 0: in Custom, right of it is the enemy's side.
            PlaceUnit(point, gameMode == GameMode.Custom && point.x > 0);
        }
        ui_Manager.SetAvailableTexts();
    }

    private void PlaceUnit(Vector3 point, bool enemy)
    {
        // Checks run in order: no army chosen, then gold, then the unit limit. Enemy units skip
        // the cost and limit checks.
        if (selectedArmy == null)
        {
            ui_Manager.TipText("请先选择军队");
        }
        else if (!enemy && gold < selectedArmy.price)
        {
            ui_Manager.TipText("金币不足！");
        }
        else if (!enemy && armyUsed >= armyLimit)
        {
            ui_Manager.TipText("军队数量已达上限！");
        }
        else
        {
            units.Add(new Unit { army = selectedArmy, position = point, enemy = enemy });
            if (!enemy)
            {
                gold -= selectedArmy.price;
                armyUsed++;
            }
        }
    }

    private void RemoveUnit(Unit unit)
    {
        // A player unit refunds its full price and frees a slot, undoing PlaceUnit.
        units.Remove(unit);
        if (!unit.enemy)
        {
            gold += unit.army.price;
            armyUsed--;
        }
    }

    /// <summary>Removes every placed unit and gives the gold of the player's back.</summary>
    public void RemoveAllUnits()
    {
        // Iterates a copy because RemoveUnit edits the list, and changing a List inside a foreach
        // over it would throw.
        foreach (Unit unit in units.ToArray()) RemoveUnit(unit);
    }
    #endregion

    #region Battle
    public int PlayerArmyValue() { return ArmyValue(false); }

    /// <summary>
    /// Adds the fixed level value to the prices of hand-placed enemy units, so both modes feed the
    /// same sum.
    /// </summary>
    public int EnemyArmyValue() { return enemyArmyValue + ArmyValue(true); }

    private int ArmyValue(bool enemy)
    {
        int value = 0;
        foreach (Unit unit in units)
        {
            if (unit.enemy == enemy) value += unit.army.price;
        }
        return value;
    }

    /// <summary>1 to 3 stars by how much stronger the player's army was than the enemy's.</summary>
    public int Stars()
    {
        // The cast to float avoids integer division. For example, 1200 against 800 is 1.5, which
        // gives 2 stars, and 1600 against 800 gives 3. The divisor is at least 500 in Levels, and
        // CheckCanStartGame refuses a Custom battle with enemy value 0.
        float ratio = (float)PlayerArmyValue() / EnemyArmyValue();
        return ratio >= 2f ? 3 : ratio >= 1.5f ? 2 : 1;
    }

    // A plain stand-in for the fight: it lasts battleDuration seconds of game time, and the side
    // with the greater army value wins.
    public void StartBattle()
    {
        battleTime = 0f;
        inBattle = true;
    }

    public void EndBattle(bool won)
    {
        // Cleared first so Update does not end the battle again on later frames.
        inBattle = false;
        ui_Manager.GameOver(won);
    }
    #endregion
}
