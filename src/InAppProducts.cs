/// <summary>
/// Fourteen purchasable products; each value's number indexes the matching price, title and
/// description texts in InApp_Gui.
/// </summary>
public enum InAppProducts
{
    NoAds,
    Gempack_2500,
    Gempack_7000,
    Gempack_15000,
    Gempack_50000,
    Dominator,
    Zeppelin,
    Robot,
    BM30,
    Stealth,
    Combo_Dominator_Zeppelin,
    Combo_Dominator_Zeppelin_Robot,
    Combo_Dominator_Zeppelin_Robot_BM30,
    Combo_Dominator_Zeppelin_Robot_BM30_Stealth
}
