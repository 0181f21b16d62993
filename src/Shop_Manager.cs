/*
 * Lets the player page through the five epic armies and buy one with gems. index is the shared
 * position in epicNames, gemPrices and EpicArmies, so all three must keep the same order and
 * length. Every move redraws the shop, and a purchase lowers Gems and leaves the unlocking to
 * Ui_Manager.
 */
using UnityEngine;

public class Shop_Manager : MonoBehaviour
{
    public Ui_Manager ui_Manager;
    public Level_Manager level_Manager;
    private int index;
    private static readonly int[] gemPrices = { 5000, 8000, 12000, 15000, 20000 };

    public void ChooseNext()
    {
        index = (index + 1) % Level_Manager.epicNames.Length;
        ShowArmy();
    }

    public void ChoosePrevious()
    {
        // Adds Length - 1 instead of subtracting 1 so the modulo stays non-negative: 0 goes to 4.
        index = (index + Level_Manager.epicNames.Length - 1) % Level_Manager.epicNames.Length;
        ShowArmy();
    }

    public void ShowArmy()
    {
        Shop_Gui gui = ui_Manager.shop_Gui;
        gui.name_Txt.text = Level_Manager.epicNames[index];
        gui.price_Txt.text = gemPrices[index].ToString();
        gui.owned_Txt.text = level_Manager.IsEpicOwned(index) ? "已拥有" : "未拥有";
        gui.info_Txt.text = Level_Manager.epicNames[index] + "：史诗军队，金币价格 " + level_Manager.EpicArmies()[index].price;
        gui.gems_Txt.text = PlayerPrefs.GetInt("Gems").ToString();
    }

    public void BuyPlayer()
    {
        if (level_Manager.IsEpicOwned(index))
        {
            ui_Manager.TipText("已拥有" + Level_Manager.epicNames[index]);
            return;
        }
        int gems = PlayerPrefs.GetInt("Gems");
        if (gems < gemPrices[index])
        {
            ui_Manager.TipText("钻石不足！");
            return;
        }
        PlayerPrefs.SetInt("Gems", gems - gemPrices[index]);
        ui_Manager.UnlockEpicArmies(false, index);
    }
}
