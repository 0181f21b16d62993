using UnityEngine;
using UnityEngine.UI;

public class MultiplayerConnect_Gui : MonoBehaviour
{
    public GameObject multiplayerConnect_Panel;
    public Button ready_Btn, dailyReward_Btn, cancel_Btn, showPassword_Btn, info_Btn, back_Btn;
    public InputField name_Input, password_Input;
    public Text status_Txt, dailyReward_Txt;
    // The seven days of a daily-reward round: a star for each day taken, a panel for each day.
    public GameObject[] star_Imgs = new GameObject[7], day_Panels = new GameObject[7];

    public void InitValues()
    {
        password_Input.contentType = InputField.ContentType.Password;
        ready_Btn.gameObject.SetActive(true);
        cancel_Btn.gameObject.SetActive(false);
        status_Txt.text = "";
    }
}
