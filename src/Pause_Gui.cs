/*
 * Holds the pause overlay that Pause and Resume show and hide.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause_Gui : MonoBehaviour
{
    public GameObject pause_Panel;
    public Button resume_Btn, menu_Btn, surrender_Btn;
}
