/*
 * Holds the purchase screen: one button per product, the gem count that RefreshGems writes, and
 * text arrays that SetupInAppProduct fills by product index, so each array must hold all fourteen
 * entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class InApp_Gui : MonoBehaviour
{
    public GameObject inApp_Panel;
    public Button unlockCombo_DominatorZeppelin, unlockCombo_DominatorZeppelinRobot, unlockCombo_DominatorZeppelinRobotBM30, unlockCombo_DominatorZeppelinRobotBM30Stealth;
    public Button unlock_Dominator, unlock_Zeppelin, unlock_Robot, unlock_BM30, unlock_Stealth;
    public Button gempack_2500, gempack_7000, gempack_15000, gempack_50000, noAds_Btn, back_Btn;
    public Text gems_Txt;
    // One text of each kind a product, in the order of InAppProducts.
    public Text[] price_Txts = new Text[14], title_Txts = new Text[14], description_Txts = new Text[14];
}
