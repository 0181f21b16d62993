/*
 * References an upgrade stats panel and its back button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeStatsValues_Gui : MonoBehaviour
{
    public GameObject upgradeStatsValues_Panel;
    public Button back_Btn;
}
