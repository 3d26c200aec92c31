// The start: does Unity's part for the game's scripts. It builds the scene's objects with their
// scripts, fills their inspector fields, runs every Awake and then every Start, and then takes
// each line of standard input as a button press.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the BtnControl built by BuildScene, so the percent command and the tests reach the same
/// one.
/// </summary>
public static class Program
{
    //-------------------------------
    public static BtnControl btnControl;
    //-------------------------------
    const string Commands = "commands: reward, ads, showads, extra, showextra, banner, hidebanner, "
        + "click, right, false, rate, home, percent N, get KEY, set KEY N";

    // Builds the scene once: AddComponent runs each Awake, then Start runs on every object.
    public static void BuildScene()
    {
        // Collects every object made, so Start can be sent to each one after all of their Awake
        // calls have run.
        var scene = new List<GameObject>();
        // Puts each component on its own GameObject named after its type; AddComponent runs Awake
        // at once, in the order of the calls below.
        T Add<T>() where T : Component, new()
        {
            var gameObject = new GameObject(typeof(T).Name);
            scene.Add(gameObject);
            return gameObject.AddComponent<T>();
        }
        Add<Ads>();
        Add<AdmobRewardAds>();
        Add<RewardAds>();
        Add<GameController>();
        AudioPlay audioPlay = Add<AudioPlay>();
        // Stands in for the inspector by setting AudioPlay's non-public clickClip, touchClip and
        // foundClip fields, each to a clip named after its word; if a field is missing, GetField
        // gives null and SetValue throws.
        foreach (string clip in new[] { "click", "touch", "found" })
        {
            FieldInfo field = typeof(AudioPlay).GetField(clip + "Clip", BindingFlags.Instance | BindingFlags.NonPublic);
            field.SetValue(audioPlay, new AudioClip { name = clip });
        }
        btnControl = Add<BtnControl>();
        // The Text is attached before Start runs, so txtPercent is already set when BtnControl
        // starts.
        btnControl.txtPercent = btnControl.gameObject.AddComponent<Text>();
        // Start then runs in the same order as Awake did.
        foreach (GameObject gameObject in scene)
            gameObject.SendMessage("Start");
    }

    public static void Main()
    {
        BuildScene();
        string line;
        // ReadLine gives null at the end of input, which ends the program.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                // RemoveEmptyEntries drops extra spaces: "  percent   40 " becomes ["percent",
                // "40"], and a blank line becomes an empty array.
                Press(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // A bad command does not stop the loop: "percent" alone gives
                // IndexOutOfRangeException and "percent x" gives FormatException, each printed as
                // its type and message.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    //-------------------------------
    static void Press(string[] words)
    {
        switch (words.Length > 0 ? words[0] : "")
        {
            case "reward":
                // Afterwards it prints the saved reward count and GameController.Inst.timeLeft, so
                // you can see what the reward changed.
                Common.CallReward();
                Console.WriteLine("REWARD_COUNT " + Common.GetInt(Common.KEY_REWARD_COUNT)
                    + ", time " + GameController.Inst.timeLeft);
                break;
            case "ads": Common.CreateAds(); break;
            case "showads": Common.ShowAds(); break;
            case "extra": Common.CreateExtraAds(); break;
            case "showextra": Common.ShowExtraAds(); break;
            case "banner": Ads.instance.ShowBanner(); break;
            case "hidebanner": Ads.instance.HideBanner(); break;
            case "click": Common.ClickSound(); break;
            case "right": Common.RightSound(); break;
            case "false": Common.FalseSound(); break;
            case "rate": Common.Rate(); break;
            case "home": Common.Home(); break;
            case "percent":
                // The tests expect 40 to give "40%".
                btnControl.UpdateTxt(int.Parse(words[1]));
                Console.WriteLine(btnControl.txtPercent.text);
                break;
            case "get":
                Console.WriteLine(words[1] + " " + Common.GetInt(words[1]));
                break;
            case "set":
                // The value is read back after it is written, so the line shows what was stored.
                Common.SetInt(words[1], int.Parse(words[2]));
                Console.WriteLine(words[1] + " " + Common.GetInt(words[1]));
                break;
            default:
                Console.WriteLine(Commands);
                break;
        }
    }
}
