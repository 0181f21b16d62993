/*
 * Lists the top scores of the shared leaderboard in ten text slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderBoard_Gui : MonoBehaviour
{
    public GameObject leaderBoard_Panel;
    public Button back_Btn;
    public Text[] player_Txts = new Text[10];

    public void InitLeaderBoardPlayers()
    {
        Social.LoadScores("leaderboard", delegate (long[] scores) {
            for (int i = 0; i < player_Txts.Length; i++)
            {
                // Ranks count from 1; slots beyond the returned scores go blank.
                player_Txts[i].text = i < scores.Length ? (i + 1) + ". 我 " + scores[i] : "";
            }
        });
    }
}
