/*
 * Exercises the menu scene through typed commands: each test starts from FirstLaunch, which clears
 * the saved prefs, may relaunch with some prefs written, then runs button and key commands and
 * checks the prefs, the scene's texts, colours and sprites, the popup, or the printed log. Launch
 * reloads the menu scene, so the scene is rebuilt from the prefs.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Launches
{
    /// <summary>
    /// Ordered so that index n is the canvas that OpenMenu n shows, as the settings test checks for
    /// 1 to 4.
    /// </summary>
    static readonly string[] canvases = { "MainMenuCanvas", "SettingsCanvas", "Level_1_10", "Level_11_20", "Level_21_30" };

    [Fact]
    public void FirstStartWritesTheDefaultsAndShowsCarOneOwned()
    {
        FirstLaunch();
        Assert.Equal(1, PlayerPrefs.GetInt("Inited"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
        Assert.Equal("100", TextAt("MainMenuCanvas/CoinText"));
        Assert.Equal("100/100", TextAt("MainMenuCanvas/OilBar/OilStatus"));
        Assert.Equal(" FULL", TextAt("MainMenuCanvas/FuelText"));
        // Five cars sit under CarPos, and only the first, owned from the start, is active.
        Assert.Equal(5, At("CarPos").transform.children.Count);
        Assert.Equal(new[] { true, false, false, false, false }, At("CarPos").transform.children.Select(c => c.gameObject.activeSelf));
        Assert.True(Shown("MainMenuCanvas/Acquired"));
        Assert.False(Shown("MainMenuCanvas/Buy"));
        Assert.False(Shown("MainMenuCanvas/Middle/Lock"));
        Assert.Equal(new[] { "MainMenuCanvas" }, canvases.Where(Shown));
    }

    [Fact]
    public void LaterStartShowsTheSavedProgress()
    {
        FirstLaunch();
        // Launch writes these over the first-launch defaults before the menu reloads, so every
        // other key keeps its default.
        Launch(("Coin", 250), ("Oil", 5), ("Car1Duration", 8), ("Level2", 1), ("Star1", 2), ("Control", 3));
        Assert.Equal("250", TextAt("MainMenuCanvas/CoinText"));
        Assert.Equal("5/100", TextAt("MainMenuCanvas/OilBar/OilStatus"));
        // The fuel and service prices asserted here match three coins per missing point: (100 - 5)
        // × 3 = 285 and (100 - 8) × 3 = 276.
        Assert.Equal(" + 285", TextAt("MainMenuCanvas/FuelText"));
        Assert.Equal(Color.red, At("MainMenuCanvas/OilBar/OilStatus").GetComponent<Text>().color);
        Assert.Equal("8/100", TextAt("MainMenuCanvas/DamageBar/DamageStatus"));
        Assert.Equal(" + 276", TextAt("MainMenuCanvas/ServiceText"));
        Assert.Equal(Color.red, At("MainMenuCanvas/DamageBar/DamageStatus").GetComponent<Text>().color);
        Assert.Equal(Color.white, At("Level_1_10/Panel/Level2").GetComponent<Image>().color);
        Assert.NotEqual(Color.white, At("Level_1_10/Panel/Level3").GetComponent<Image>().color);
        Assert.Equal("2star", At("Level_1_10/Panel/Star1").GetComponent<Image>().sprite.name);
        Assert.True(At("SettingsCanvas/SettingsPanel/Control/Control3").activeSelf);
        Assert.False(At("SettingsCanvas/SettingsPanel/Control/Control5").activeSelf);
    }

    [Fact]
    public void EachFrameTurnsTheShowroomAndKeyASetsTheCoins()
    {
        FirstLaunch();
        var angle = At("CarPos").transform.eulerAngles.y;
        // wait 1 runs 60 frames and adds none of its own, so the showroom turns 20 degrees per
        // second of game time.
        Player.Run("wait 1");
        Assert.Equal(angle + 20, At("CarPos").transform.eulerAngles.y, 0.1);
        // key A holds the key only for the frame that follows, since Engine.Frame clears keysDown
        // after Update.
        Player.Run("key A");
        Assert.Equal("15000", TextAt("MainMenuCanvas/CoinText"));
    }

    [Fact]
    public void OilRefillIsPaidOrRefused()
    {
        FirstLaunch();
        // Filling 70 to 100 costs 90 coins, so 89 is refused and leaves the oil at 70, while 90
        // pays exactly and leaves 0.
        Launch(("Oil", 70), ("Coin", 89));
        Player.Run("OilRefill");
        Assert.Equal(70, PlayerPrefs.GetInt("Oil"));
        Assert.Equal("coinError", Popup().icon);
        PlayerPrefs.SetInt("Coin", 90);
        Player.Run("OilRefill");
        Assert.Equal(100, PlayerPrefs.GetInt("Oil"));
        Assert.Equal("0", TextAt("MainMenuCanvas/CoinText"));
        Assert.Equal(" FULL", TextAt("MainMenuCanvas/FuelText"));
        Player.Run("OilRefill");
        Assert.Equal("IT IS ALREADY FULL!", Popup().text);
    }

    [Fact]
    public void ThePopupClosesAfterThreeSeconds()
    {
        FirstLaunch();
        // Oil is full on a first launch, so this refill only opens the popup, which the two waits
        // check on either side of three seconds.
        Player.Run("OilRefill");
        Player.Run("wait 2.9");
        Assert.True(Shown("NegativeInfo"));
        Player.Run("wait 0.2");
        Assert.False(Shown("NegativeInfo"));
    }

    [Fact]
    public void DamageRepairOfTheShownCarIsPaidOrRefused()
    {
        FirstLaunch();
        Launch(("Car1Duration", 40), ("Coin", 179));
        Player.Run("DamageRepair");
        Assert.Equal("coinError", Popup().icon);
        PlayerPrefs.SetInt("Coin", 180);
        Player.Run("DamageRepair");
        Assert.Equal("0", TextAt("MainMenuCanvas/CoinText"));
        Assert.Equal("100/100", TextAt("MainMenuCanvas/DamageBar/DamageStatus"));
        Assert.Equal(" FULL", TextAt("MainMenuCanvas/ServiceText"));
        Player.Run("DamageRepair");
        Assert.Equal("IT IS ALREADY FULL!", Popup().text);
    }

    [Fact]
    public void BrowsingTheCarsShowsTheShownCar()
    {
        FirstLaunch();
        Launch(("Car3Duration", 60));
        // From the car shown at start, one press left wraps to car 5 and two more reach car 3, the
        // third child of CarPos.
        Player.Run("ChangeCarLeft");
        Assert.Equal(5, PlayerPrefs.GetInt("CarToShow"));
        Player.Run("ChangeCarLeft");
        Player.Run("ChangeCarLeft");
        Assert.Equal(new[] { false, false, true, false, false }, At("CarPos").transform.children.Select(c => c.gameObject.activeSelf));
        // Car 3 is not owned, so the lock and the buy button show, and the damage bar shows its
        // saved 60.
        Assert.True(Shown("MainMenuCanvas/Middle/Lock"));
        Assert.True(Shown("MainMenuCanvas/Buy"));
        Assert.Equal("2000", TextAt("MainMenuCanvas/Buy/BuyCoinText"));
        Assert.Equal("60/100", TextAt("MainMenuCanvas/DamageBar/DamageStatus"));
        Assert.Equal(Color.black, At("MainMenuCanvas/CarTexture").GetComponent<Image>().color);
    }

    [Fact]
    public void BuyCarTakesTheExactPriceRefusesLessAndKeepsAnOwnedCar()
    {
        FirstLaunch();
        // CarToShow 3 makes car 3 the one BuyCar buys; its price is 2000 coins.
        Launch(("CarToShow", 3), ("Coin", 1999));
        Player.Run("BuyCar");
        Assert.Equal(0, PlayerPrefs.GetInt("Car3"));
        Assert.Equal("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", Popup().text);
        PlayerPrefs.SetInt("Coin", 2000);
        Player.Run("BuyCar");
        Assert.Equal(1, PlayerPrefs.GetInt("Car3"));
        Assert.Equal(3, PlayerPrefs.GetInt("ChosenCar"));
        Assert.Equal("0", TextAt("MainMenuCanvas/CoinText"));
        Assert.True(Shown("MainMenuCanvas/Acquired"));
        Assert.False(Shown("MainMenuCanvas/Middle/Lock"));
        PlayerPrefs.SetInt("Coin", 2000);
        Player.Run("BuyCar");
        Assert.Equal(2000, PlayerPrefs.GetInt("Coin"));
    }

    [Fact]
    public void ChangeColorWrapsAndPaintsTheSwatchAndBothParts()
    {
        FirstLaunch();
        Launch(("CarToShow", 2));
        // One press left from car 2's starting colour lands on texture 12, the purple swatch.
        Player.Run("ChangeColorLeft");
        Assert.Equal(12, PlayerPrefs.GetInt("Car2Texture"));
        Color purple = new Color32(128, 0, 128, 255);
        Assert.Equal(purple, At("MainMenuCanvas/CarTexture").GetComponent<Image>().color);
        var car = At("CarPos").transform.GetChild(1);
        // Each Renderer copy gets its own material, so painting car 2 leaves car 1 unchanged.
        Assert.All(new[] { car.GetChild(0), car.GetChild(1) }, part => Assert.Equal(purple, part.GetComponent<Renderer>().material.color));
        Assert.NotEqual(purple, At("CarPos").transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color);
    }

    [Fact]
    public void SettingsAndLevelPagesShowTheirCanvasAlone()
    {
        FirstLaunch();
        Launch(("Control", 1));
        // States count down from 4 to 1, and each must leave its canvas the only one shown.
        for (var state = 4; state >= 1; state--)
        {
            Player.Run("OpenMenu " + state);
            Assert.Equal(new[] { canvases[state] }, canvases.Where(Shown));
        }
        // With Control at 1, one press left wraps to the sixth control scheme.
        Player.Run("ControlLeft");
        Assert.Equal(new[] { "Control6" }, At("SettingsCanvas/SettingsPanel/Control").transform.children.Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.name));
        Player.Run("BackToMainMenu");
        Assert.Equal(new[] { "MainMenuCanvas" }, canvases.Where(Shown));
    }

    [Fact]
    public void StartLevelIsRefusedWhenLockedWithNoOilOrWithAWreckedCar()
    {
        FirstLaunch();
        // Each refusal follows a Launch that reloads the menu: a locked level, then no oil, then a
        // wrecked car; MenuManager still existing shows no scene loaded.
        Player.Run("StartLevel 2");
        Assert.Equal("levelError", Popup().icon);
        Launch(("Oil", 0));
        Player.Run("StartLevel 1");
        Assert.Equal("oilError", Popup().icon);
        Launch(("Oil", 100), ("Car1Duration", 0));
        Player.Run("StartLevel 1");
        Assert.Equal("damageError", Popup().icon);
        Assert.NotNull(GameObject.Find("MenuManager"));
    }

    [Fact]
    public void StartLevelShowsTheLoadingScreenAndLoadsTheDrivingScene()
    {
        FirstLaunch();
        Launch(("Level2", 1));
        // Run prints the changes before loading the pending scene, so the Loading line is in the
        // output and the wheel exists on return.
        var output = Output(() => Player.Run("StartLevel 2"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Contains("+ Loading", output);
        Assert.NotNull(GameObject.Find("SteeringWheel"));
    }

    [Fact]
    public void BannerHidesOffTheMainMenuAndInterstitialIsShownOrRequested()
    {
        var output = Output(() =>
        {
            FirstLaunch();
            Player.Run("OpenMenu 1");
            Player.Run("BackToMainMenu");
            // The stub's Show clears the loaded flag, so the second call finds no interstitial
            // ready and a new one is requested.
            Player.Run("ShowInterstitial");
            Player.Run("ShowInterstitial");
        });
        Assert.Contains("Banner 320x50 at Bottom: loaded and shown\n", output);
        Assert.Matches("hidden\n(.|\n)*Banner 320x50 at Bottom: shown\n(.|\n)*InterstitialAd shown\n(.|\n)*Interstitial is not ready yet\n(.|\n)*InterstitialAd loaded", output);
    }

    [Fact]
    public void RewardedVideoAddsTheRewardAndTheNextVideoIsLoaded()
    {
        FirstLaunch();
        double reward = 0;
        RewardBasedVideoAd.Instance.OnAdRewarded += (sender, args) => reward = args.Amount;
        Player.Run("ShowRewardedAd");
        Assert.True(reward > 0);
        Assert.Equal((100 + reward).ToString(), TextAt("MainMenuCanvas/CoinText"));
        // Show leaves the stub unloaded, so IsLoaded being true means another load was requested
        // after the video closed.
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Assert.True(Shown("MainMenuCanvas/WatchVideo"));
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        FirstLaunch();
        var input = Console.In;
        // Main's loop checks Application.quitting before each read, so after ExitGameButton quits,
        // show is never read and no full print appears.
        Console.SetIn(new StringReader("ExitGameButton\nshow\n"));
        try
        {
            Assert.DoesNotContain("MainMenuCanvas\n", Output(() => Player.Main(new string[0])));
        }
        finally { Console.SetIn(input); }
    }
}
