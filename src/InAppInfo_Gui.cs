/*
 * Holds the purchase-info popup that OpenInAppInfoPanel fills and shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppInfo_Gui : MonoBehaviour
{
    public GameObject inAppInfo_Panel;
    public Button ok_Btn;
    public Text info_Txt;
}
