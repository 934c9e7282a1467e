using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps the scene and the prefs in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Runs of the app through the player's own scene code, and lookups in the scene.
public abstract class Launches
{
    /// A first run: no saved progress.
    protected static void FirstLaunch()
    {
        PlayerPrefs.DeleteAll();
        Launch();
    }

    /// A later run, after the given progress was saved.
    protected static void Launch(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        // The rewarded video and the quit request last as long as the app does.
        RewardBasedVideoAd.instance = null;
        Application.quitting = false;
        Scenes.Load("Menu");
    }

    /// The object at a path of names from a root, active or not.
    protected static GameObject At(string path)
    {
        var names = path.Split('/');
        var transform = Engine.objects.First(o => o.name == names[0] && o.transform.parent == null).transform;
        foreach (var name in names.Skip(1)) transform = transform.FindChild(name);
        return transform.gameObject;
    }

    protected static string TextAt(string path) => At(path).GetComponent<Text>().text;

    protected static bool Shown(string path) => At(path).activeInHierarchy;

    /// The popup's text and icon, when it is shown.
    protected static (string text, string icon) Popup() => Shown("NegativeInfo")
        ? (TextAt("NegativeInfo/Panel/Image/Text"), At("NegativeInfo/Panel/Image/Image").GetComponent<Image>().sprite?.name)
        : (null, null);

    /// What the action printed.
    protected static string Output(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }
}
