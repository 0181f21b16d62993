// The start: plays the Unity player's part. Loads the scene, then reads one command a line from
// standard input: click PATH, toggle PATH on|off, type PATH TEXT, tap X Y, wait SECONDS, show PATH.
using System;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.UI;

Console.OutputEncoding = System.Text.Encoding.UTF8;
UnityPlayer.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 3);
    if (words[0] == "" || words[0].StartsWith("#")) continue;
    Console.WriteLine("> " + line.Trim());
    try
    {
        switch (words[0])
        {
            case "click": UnityPlayer.Click(words[1]); break;
            case "toggle": UnityPlayer.SetToggle(words[1], words[2] == "on"); break;
            case "type": UnityPlayer.Type(words[1], words.Length > 2 ? words[2] : ""); break;
            case "tap": UnityPlayer.Tap(float.Parse(words[1]), float.Parse(words[2])); break;
            case "wait": UnityPlayer.Frame(float.Parse(words[1])); break;
            case "show": Console.WriteLine(Show(UnityPlayer.Resolve(words[1]))); break;
            default: Console.WriteLine("unknown command " + words[0]); break;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException)
    {
        Console.WriteLine("error: " + e.Message);
    }
}

static string Show(object o)
{
    switch (o)
    {
        case Text text: return text.text;
        case GameObject g: return g.activeSelf ? "active" : "inactive";
        case Toggle toggle: return (toggle.isOn ? "on" : "off") + (toggle.interactable ? "" : ", locked");
        case Selectable s: return s.interactable && s.gameObject.activeSelf ? "usable" : "not usable";
        default: return o.ToString();
    }
}
