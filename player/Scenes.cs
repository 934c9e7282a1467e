// Does the Unity player's part: builds the placeholder object tree of each scene, with the names
// and tags that the scripts look up, and adds the scripts with their Inspector values.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// Unloads the scene that runs and loads the named one, then runs its first frame.
    public static void Load(string name)
    {
        UnityEngine.SceneManagement.SceneManager.pending = null;
        Engine.Unload();
        Debug.Log("Scene " + name);
        if (name == "Game") Game();
        else Menu();
        Player.Frame();
    }

    static GameObject Add(string name, Transform parent = null, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.SetParent(parent);
        return o;
    }

    static T Add<T>(string name, Transform parent = null, string tag = "Untagged") where T : Component, new() =>
        Add(name, parent, tag).AddComponent<T>();

    static void Menu()
    {
        var main = Add("MainMenuCanvas", null, "MainMenuCanvas").transform;
        Add("Lock", Add("Middle", main).transform);
        Add<Text>("FuelText", main, "FuelText");
        Add<Text>("OilStatus", Add<Image>("OilBar", main).transform, "OilStatus");
        Add<Text>("ServiceText", main, "ServiceText");
        Add<Text>("DamageStatus", Add<Image>("DamageBar", main).transform, "DamageStatus");
        Add<Text>("CoinText", main, "CoinText");
        Add<Image>("CarTexture", main, "CarTexture");
        Add("Acquired", main, "Acquired");
        Add<Text>("BuyCoinText", Add("Buy", main, "Buy").transform, "BuyCoinText");
        Add("WatchVideo", main, "reklamtik");

        var settings = Add("SettingsCanvas", null, "SettingsCanvas").transform;
        var control = Add("Control", Add("SettingsPanel", settings).transform).transform;
        for (var i = 1; i <= 6; i++) Add("Control" + i, control);

        Levels("Level_1_10", 1, 10);
        Levels("Level_11_20", 11, 20);
        Levels("Level_21_30", 21, 25);

        var popup = Add<Image>("Image", Add("Panel", Add("NegativeInfo").transform).transform).transform;
        Add<Text>("Text", popup);
        Add<Image>("Image", popup);
        Add("Loading");
        Add("CarPos");
        Add("Scene");

        // Made inactive so that the Inspector values are in place before Awake runs.
        var manager = Add("MenuManager");
        manager.SetActive(false);
        manager.AddComponent<AudioSource>();
        var menu = manager.AddComponent<MenuManager>();
        menu.Car1Type = 1;
        menu.Car2Type = 4;
        menu.Car3Type = 7;
        menu.Car4Type = 10;
        menu.Car5Type = 12;
        manager.SetActive(true);
    }

    static void Levels(string tag, int first, int last)
    {
        var panel = Add("Panel", Add(tag, null, tag).transform).transform;
        for (var i = first; i <= last; i++)
        {
            Add<Text>("Text", Add<Image>("Level" + i, panel).transform).text = i.ToString();
            Add<Image>("Star" + i, panel);
        }
    }

    /// The driving scene: the steering wheel, centred at (200, 200) on the screen, and its debug text.
    static void Game()
    {
        var wheel = Add<SteeringWheel>("SteeringWheel");
        wheel.transform.position = new Vector3(200, 200, 0);
        var debug = Add("DebugInfo");
        debug.SetActive(false);
        var info = debug.AddComponent<DebugInfo>();
        info.debugText = Add<Text>("DebugText");
        info.steeringWheelController = wheel;
        debug.SetActive(true);
        var hidden = Add("HiddenMesh");
        hidden.AddComponent<MeshRenderer>();
        hidden.AddComponent<RendererDisabler>();
    }
}
