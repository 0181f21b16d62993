/*
 * Holds the main menu: its panel, the tutorial overlay shown over it, every menu button, and the
 * gem count that RefreshGems writes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_Gui : MonoBehaviour
{
    public GameObject main_Panel, tutorial_Panel;
    public Button playLevels_Btn, playCustom_Btn, playMultiplayer_Btn, openTutorialPanel_Btn, closeTutorialPanel_Btn, startTutorialPanel_Btn;
    public Button settings_Btn, leaderboard_Btn, shop_Btn, upgradeStatsValues_Btn, restorePurchases_Btn, inApp_Btn, InAppSpecial_Btn, crossPromotion_Btn;
    public Text gems_Txt;
}
