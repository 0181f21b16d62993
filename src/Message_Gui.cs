/*
 * Holds the popup that TipText fills with a title and a message.
 */
using UnityEngine;
using UnityEngine.UI;

public class Message_Gui : MonoBehaviour
{
    public GameObject message_Panel;
    public Button ok_Btn;
    public Text title_Txt, message_Txt;
}
