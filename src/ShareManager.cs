/*
 * Opens a Twitter post page whose escaped text names the cleared level.
 */
using System;
using UnityEngine;

public class ShareManager : MonoBehaviour
{
    public void Share(int level)
    {
        Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString("我通过了第" + level + "关！"));
    }
}
