/*
 * Holds one row and one star text per level, sized by levelsCount. These methods reset them to
 * three empty stars and hidden rows, while LevelStats_Initialize writes the saved values.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelStats_Gui : MonoBehaviour
{
    public GameObject levelStats_Panel;
    public GameObject[] rows = new GameObject[Level_Manager.levelsCount];
    public Text[] stars_Txts = new Text[Level_Manager.levelsCount];

    public void InitializeImagesValues()
    {
        for (int i = 0; i < stars_Txts.Length; i++)
        {
            stars_Txts[i].text = "☆☆☆";
        }
    }

    public void CloseDefault_Items()
    {
        foreach (GameObject row in rows)
        {
            row.SetActive(false);
        }
    }
}
