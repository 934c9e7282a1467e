/*
 * Loads and shows interstitial and rewarded-video ads, and refreshes the menu's level, star, car
 * and sound state from saved PlayerPrefs values. On the interstitial path, RequestInterstitial
 * builds and loads a fresh ad object, and ShowInterstitial either shows it or starts a new load.
 * On the rewarded path, RequestRewardBasedVideo loads into the one rewardBasedVideo field. Its
 * handlers then show or hide watchVideoButton, add the reward to the saved "Coin" total and
 * request the next video when one closes. UpdateLevels, UpdateStars and UpdateAcquiredAndBuy read
 * integer keys, where a missing key reads as 0, and set colors, sprites and active states to
 * match. The three Play methods share the one AudioSource on this GameObject.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public partial class MenuManager : MonoBehaviour {
    
    /// <summary>
    /// Each call creates a new interstitial object rather than reloading the old one, so each
    /// object carries one set of handlers. Calling this twice in a row destroys the first object,
    /// possibly mid-load, and keeps only the second.
    /// </summary>
    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        // Clean up interstitial ad before creating a new one.
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        // The field is overwritten right after the old ad is destroyed, so any later
        // ShowInterstitial call works on this new instance and never on the destroyed one.
        this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);
        // Handlers are attached before LoadAd so the loaded or failed event cannot fire before
        // anyone listens. They go on the fresh object only, which keeps them from being added
        // twice.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;
        // Create an empty ad request.
        AdRequest request = CreateAdRequest();

        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);

        
    }

    // Show the interstitial ad content.
    public void ShowInterstitial() {
		Debug.Log("reklam cıkıyord");
        // When the ad is ready it is shown at once. Otherwise this call shows nothing and only
        // starts a new load, so the caller gets an ad only on a later call, after the load
        // completes. Neither the closed handler nor any other handler here requests a new
        // interstitial, so a reload starts only from this branch or another RequestInterstitial
        // call.
        if (interstitial.IsLoaded())
        {
			interstitial.Show();
		}
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
            RequestInterstitial();
        }
    }
    
    /// <summary>
    /// Unlike the interstitial path, the same rewardBasedVideo object held in the field is reused
    /// for every load, with the unit ID passed on each request. No handlers are attached here, so
    /// calling this repeatedly, as the closed handler does, does not stack them.
    /// </summary>
    private void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-0000000000000000/1111111111";
        // Create an empty ad request.
        AdRequest request = CreateAdRequest();
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(request, adUnitId);
    }

    #region Interstitial callback handlers

    /// <summary>
    /// The interstitial handlers only log. None of them changes menu state or starts a new request,
    /// so a failed load leaves interstitial holding an unloaded ad until RequestInterstitial runs
    /// again.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    // The video button is shown only while a video is loaded and ready to play.
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
        watchVideoButton.SetActive(true);
    }

    /// <summary>
    /// A failed load hides the button and nothing here retries, so the button stays hidden until
    /// another RequestRewardBasedVideo call reports loaded.
    /// </summary>
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
        watchVideoButton.SetActive(false);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
        // Hiding the button on open stops the player from starting the same video again while it
        // plays. It comes back only after the closed handler's new request reports loaded.
        watchVideoButton.SetActive(false);
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    // The reward's amount is added to the coins.
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoRewarded event received for " + args.Amount + " " + args.Type);
        // GetInt returns 0 for a missing "Coin" key, so the first reward starts from zero. Amount
        // is a double and the cast truncates toward zero: a reward of 50 on a balance of 250
        // stores 300, while 2.9 would add only 2.
        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + (int)args.Amount);
        // The saved value is written first so that the text refresh reads the new total.
        UpdateCoinText();
    }

    // A shown video is used up, so the next one is requested at once.
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion

	/// <summary>
	/// Each of the 25 level entries is tinted white only when its "LevelN" key holds exactly 1. A
	/// missing key reads as 0, and any other value such as 2 falls to grayColor. The image and its
	/// label are always set together, so they never disagree. Every call rewrites all 25 pairs, so
	/// calling it again after progress changes fully refreshes the list.
	/// </summary>
	void UpdateLevels () {
		// Example: with "Level1" = 1 and "Level2" unset, level 1 is drawn white and level 2 gray.
		if(PlayerPrefs.GetInt("Level1") == 1) {
			level1.color = Color.white;
			level1text.color = Color.white;
		} else {
			level1.color = grayColor;
			level1text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level2") == 1) {
			level2.color = Color.white;
			level2text.color = Color.white;
		} else {
			level2.color = grayColor;
			level2text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level3") == 1) {
			level3.color = Color.white;
			level3text.color = Color.white;
		} else {
			level3.color = grayColor;
			level3text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level4") == 1) {
			level4.color = Color.white;
			level4text.color = Color.white;
		} else {
			level4.color = grayColor;
			level4text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level5") == 1) {
			level5.color = Color.white;
			level5text.color = Color.white;
		} else {
			level5.color = grayColor;
			level5text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level6") == 1) {
			level6.color = Color.white;
			level6text.color = Color.white;
		} else {
			level6.color = grayColor;
			level6text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level7") == 1) {
			level7.color = Color.white;
			level7text.color = Color.white;
		} else {
			level7.color = grayColor;
			level7text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level8") == 1) {
			level8.color = Color.white;
			level8text.color = Color.white;
		} else {
			level8.color = grayColor;
			level8text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level9") == 1) {
			level9.color = Color.white;
			level9text.color = Color.white;
		} else {
			level9.color = grayColor;
			level9text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level10") == 1) {
			level10.color = Color.white;
			level10text.color = Color.white;
		} else {
			level10.color = grayColor;
			level10text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level11") == 1) {
			level11.color = Color.white;
			level11text.color = Color.white;
		} else {
			level11.color = grayColor;
			level11text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level12") == 1) {
			level12.color = Color.white;
			level12text.color = Color.white;
		} else {
			level12.color = grayColor;
			level12text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level13") == 1) {
			level13.color = Color.white;
			level13text.color = Color.white;
		} else {
			level13.color = grayColor;
			level13text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level14") == 1) {
			level14.color = Color.white;
			level14text.color = Color.white;
		} else {
			level14.color = grayColor;
			level14text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level15") == 1) {
			level15.color = Color.white;
			level15text.color = Color.white;
		} else {
			level15.color = grayColor;
			level15text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level16") == 1) {
			level16.color = Color.white;
			level16text.color = Color.white;
		} else {
			level16.color = grayColor;
			level16text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level17") == 1) {
			level17.color = Color.white;
			level17text.color = Color.white;
		} else {
			level17.color = grayColor;
			level17text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level18") == 1) {
			level18.color = Color.white;
			level18text.color = Color.white;
		} else {
			level18.color = grayColor;
			level18text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level19") == 1) {
			level19.color = Color.white;
			level19text.color = Color.white;
		} else {
			level19.color = grayColor;
			level19text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level20") == 1) {
			level20.color = Color.white;
			level20text.color = Color.white;
		} else {
			level20.color = grayColor;
			level20text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level21") == 1) {
			level21.color = Color.white;
			level21text.color = Color.white;
		} else {
			level21.color = grayColor;
			level21text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level22") == 1) {
			level22.color = Color.white;
			level22text.color = Color.white;
		} else {
			level22.color = grayColor;
			level22text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level23") == 1) {
			level23.color = Color.white;
			level23text.color = Color.white;
		} else {
			level23.color = grayColor;
			level23text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level24") == 1) {
			level24.color = Color.white;
			level24text.color = Color.white;
		} else {
			level24.color = grayColor;
			level24text.color = grayColor;
		}
		if(PlayerPrefs.GetInt("Level25") == 1) {
			level25.color = Color.white;
			level25text.color = Color.white;
		} else {
			level25.color = grayColor;
			level25text.color = grayColor;
		}
	}

	/// <summary>
	/// Picks a star sprite for each of the 25 levels from its "StarN" key. A value of 0 gives
	/// nostar, and 1 to 3 give 1star to 3star, all loaded from the Hud folder through
	/// Resources.Load. Any other value hits the empty default case and leaves the previous sprite
	/// in place. A missing key reads as 0, so a level never scored shows nostar. Sprites are loaded
	/// anew on every call; if a path is absent or is not a Sprite, the as cast yields null and the
	/// image loses its sprite.
	/// </summary>
	void UpdateStars() {
		// Example: "Star1" = 2 loads Hud/2star into level1star, while "Star1" = 5 changes nothing.
		switch(PlayerPrefs.GetInt("Star1")) {
			case 0:
				level1star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level1star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level1star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level1star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star2")) {
			case 0:
				level2star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level2star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level2star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level2star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star3")) {
			case 0:
				level3star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level3star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level3star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level3star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star4")) {
			case 0:
				level4star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level4star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level4star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level4star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star5")) {
			case 0:
				level5star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level5star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level5star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level5star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star6")) {
			case 0:
				level6star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level6star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level6star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level6star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star7")) {
			case 0:
				level7star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level7star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level7star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level7star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star8")) {
			case 0:
				level8star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level8star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level8star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level8star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star9")) {
			case 0:
				level9star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level9star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level9star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level9star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star10")) {
			case 0:
				level10star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level10star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level10star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level10star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star11")) {
			case 0:
				level11star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level11star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level11star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level11star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star12")) {
			case 0:
				level12star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level12star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level12star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level12star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star13")) {
			case 0:
				level13star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level13star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level13star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level13star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star14")) {
			case 0:
				level14star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level14star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level14star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level14star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star15")) {
			case 0:
				level15star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level15star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level15star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level15star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star16")) {
			case 0:
				level16star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level16star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level16star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level16star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star17")) {
			case 0:
				level17star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level17star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level17star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level17star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star18")) {
			case 0:
				level18star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level18star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level18star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level18star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star19")) {
			case 0:
				level19star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level19star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level19star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level19star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star20")) {
			case 0:
				level20star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level20star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level20star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level20star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star21")) {
			case 0:
				level21star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level21star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level21star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level21star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star22")) {
			case 0:
				level22star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level22star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level22star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level22star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star23")) {
			case 0:
				level23star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level23star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level23star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level23star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star24")) {
			case 0:
				level24star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level24star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level24star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level24star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
		switch(PlayerPrefs.GetInt("Star25")) {
			case 0:
				level25star.sprite = Resources.Load("Hud/nostar",typeof(Sprite)) as Sprite;
				break;
			case 1:
				level25star.sprite = Resources.Load("Hud/1star",typeof(Sprite)) as Sprite;
				break;
			case 2:
				level25star.sprite = Resources.Load("Hud/2star",typeof(Sprite)) as Sprite;
				break;
			case 3:
				level25star.sprite = Resources.Load("Hud/3star",typeof(Sprite)) as Sprite;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// The three play methods share the one AudioSource on this GameObject. Each swaps in its clip
	/// and restarts playback, so a new sound cuts off one still playing rather than overlapping it.
	/// The clip must be assigned before Play, since Play alone would replay whatever clip was set
	/// last.
	/// </summary>
	void PlayClick () {
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
	}

    /// <summary>
    /// Same pattern as PlayClick, using the negative clip on the shared source.
    /// </summary>
    void PlayNegative()
    {
        GetComponent<AudioSource>().clip = negative;
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Same pattern as PlayClick, using the positive clip on the shared source.
    /// </summary>
    void PlayPositive()
    {
        GetComponent<AudioSource>().clip = positive;
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Shows either the bought marker or the buy control for the car chosen by "CarToShow"; in each
    /// matched case exactly one of the two is active. Cars 2 to 5 check their "CarN" key for
    /// exactly 1 and, when not owned, write a fixed price to buyCoinText that rises by 1000 per
    /// car. Any other "CarToShow" value, including 0 from a missing key or anything above 5,
    /// matches no case and leaves both objects as they were.
    /// </summary>
    void UpdateAcquiredAndBuy() {
		switch(PlayerPrefs.GetInt("CarToShow")) {
			// Car 1 counts as owned with no key check, so it never shows a price.
			case 1:
				bought.SetActive(true);
				buy.SetActive(false);
				break;
            case 2:
                if (PlayerPrefs.GetInt("Car2") == 1)
                {
                    bought.SetActive(true);
                    buy.SetActive(false);
                }
                else {
                    bought.SetActive(false);
                    buy.SetActive(true);
                    // Example: "CarToShow" = 2 with "Car2" unset makes buy active, hides bought
                    // and shows 1000. Once "Car2" is 1, the same call hides buy and leaves the old
                    // price text untouched, though no longer visible.
                    buyCoinText.text = "1000";
                }
				break;
            case 3:
                if (PlayerPrefs.GetInt("Car3") == 1)
                {
                    bought.SetActive(true);
                    buy.SetActive(false);
                }
                else
                {
                    bought.SetActive(false);
                    buy.SetActive(true);
                    buyCoinText.text = "2000";
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("Car4") == 1)
                {
                    bought.SetActive(true);
                    buy.SetActive(false);
                }
                else
                {
                    bought.SetActive(false);
                    buy.SetActive(true);
                    buyCoinText.text = "3000";
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("Car5") == 1)
                {
                    bought.SetActive(true);
                    buy.SetActive(false);
                }
                else
                {
                    bought.SetActive(false);
                    buy.SetActive(true);
                    buyCoinText.text = "4000";
                }
                break;
        }
	}
}
