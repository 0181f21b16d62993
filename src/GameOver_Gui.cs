/*
 * Holds the game-over panel, its buttons and the result text that GameOver fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver_Gui : MonoBehaviour
{
    public GameObject gameOver_Panel;
    public Button restart_Btn, menu_Btn, rate_Btn, share_Btn, facebook_Btn, twitter_Btn, consumables_Btn;
    public Text result_Txt;
}
