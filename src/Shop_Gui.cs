/*
 * Holds the epic-army shop screen; Shop_Manager writes its name, price, owned, info and gem texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Gui : MonoBehaviour
{
    public GameObject shop_Panel, infoBoss_Panel;
    public Button next_Btn, previous_Btn, buy_Btn, infoBoss_Btn, infoBossBack_Btn, facebookReward_Btn, twitterReward_Btn, back_Btn;
    public Button dominatorInApp_Btn, zeppelinInApp_Btn, robotInApp_Btn, bm30InApp_Btn, stealthInApp_Btn;
    public Text name_Txt, price_Txt, owned_Txt, gems_Txt, info_Txt;
    public Shop_Manager shop_Manager;

    public void InitValues()
    {
        // Each social reward button shows only while its key is 0, that is, until SocialReward
        // claims it.
        facebookReward_Btn.gameObject.SetActive(PlayerPrefs.GetInt("FacebookReward") == 0);
        twitterReward_Btn.gameObject.SetActive(PlayerPrefs.GetInt("TwitterReward") == 0);
        shop_Manager.ShowArmy();
    }
}
