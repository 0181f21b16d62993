using System;
using System.IO;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the scene as the example does, from fresh saved values, and presses its controls.</summary>
public abstract class Scene : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected StringWriter log;
    protected Ui_Manager ui;

    protected Scene()
    {
        PlayerPrefs.DeleteAll();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.platform = RuntimePlatform.Android;
        Advertisement.nextResult = ShowResult.Finished;
        org.roid.mio.billing.MioBillingManager.paid = false;
        Load();
    }

    protected void Load()
    {
        log = new StringWriter();
        Console.SetOut(log);
        UnityPlayer.Load();
        ui = GameObject.FindGameObjectWithTag("Ui_Manager").GetComponent<Ui_Manager>();
    }

    public void Dispose() { Console.SetOut(console); }

    protected static void Click(params string[] paths) { foreach (string path in paths) UnityPlayer.Click(path); }
    protected static void Toggle(string path, bool on) { UnityPlayer.SetToggle(path, on); }
    protected static string Text(string path) { return ((Text)UnityPlayer.Resolve(path)).text; }
    protected static bool Active(string path) { return ((GameObject)UnityPlayer.Resolve(path)).activeSelf; }
    protected static int Gems { get { return PlayerPrefs.GetInt("Gems"); } }

    /// <summary>Opens the setup of the current level and places a unit of the army at each x of the taps.</summary>
    protected static void Place(string category, string army, params float[] xs)
    {
        Click("main_Gui.playLevels_Btn");
        Toggle("setUpArmy_Gui." + category + "_Toggle", true);
        Toggle("level_Manager." + army + ".army_Toggle", true);
        foreach (float x in xs) UnityPlayer.Tap(x, 0);
    }

    /// <summary>Plays the current level with two medium tanks (1000 against 500 at the first level: three stars) to its end.</summary>
    protected static void WinFirstLevel()
    {
        Place("Tanks", "TankMedium", -1, -2);
        Click("setUpArmy_Gui.startGame_Btn");
        UnityPlayer.Frame(Level_Manager.battleDuration);
    }
}
