/*
 * Holds the special-offer panel, whose two texts SetInAppSpecialButtons fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppSpecial_Gui : MonoBehaviour
{
    public GameObject inAppSpecial_Panel;
    public Button unlockSpecial_5000Gems_Btn, unlockSpecial_40000Gems_Btn, back_Btn;
    public Text special5000_Txt, special40000_Txt;
}
