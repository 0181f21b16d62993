/*
 * Holds the battle panel, the surrender overlay and their buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_Gui : MonoBehaviour
{
    public GameObject game_Panel, surrender_Panel;
    public Button pause_Btn, surrender_Btn, confirm_surrender_Btn, refuse_surrender_Btn;
}
