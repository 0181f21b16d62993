/*
 * Holds the army setup screen. Its six category toggles map to categories 0 to 5 in
 * ShowArmyCategory, and each level button selects its level through Ui_Manager.Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetUpArmy_Gui : MonoBehaviour
{
    public GameObject setUpArmy_Panel;
    public Button setEnemyArmy_Btn, startGame_Btn, placeRemoveArmy_Btn, playFirstIncomplete_Btn, resetArmy_Btn, changeLevelDesign_Btn, back_Btn, bonusGold_Btn, bonusArmy_Btn;
    public Toggle Soldiers_Toggle, Tanks_Toggle, Air_Toggle, Heavy_Toggle, Special_Toggle, Epic_Toggle;
    public Text level_Txt, gold_Txt, army_Txt, placeRemove_Txt, selectedArmy_Txt;
    public Button[] level_Btns = new Button[Level_Manager.levelsCount];
}
