/*
 * Runs the main menu scene: it caches UI references, sets up the ads, and starts levels once the
 * saved progress allows it. Awake fills the saved defaults on the first run and looks up the
 * canvases, level buttons, status texts and audio clips. It then calls the car, colour, level and
 * control helpers, which run only after every reference is cached. Start sets up the ads,
 * registers the rewarded-video handlers, sets the menu state to MainMenu and refreshes the
 * remaining UI, and Update turns the car display every frame. Progress such as coins, oil, the
 * chosen car and unlocked levels is shared with other code through PlayerPrefs keys.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public partial class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Rewarded-video handle, taken from the plugin singleton in Start; ShowRewardedAd shows it or
    /// asks for a new load.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Interstitial handle, prepared in Start through RequestInterstitial.
    /// </summary>
    private InterstitialAd interstitial;
    /// <summary>
    /// Current banner, replaced on each RequestBanner call after the old one is destroyed.
    /// </summary>
    private BannerView bannerView;

    /// <summary>
    /// Range only limits the Inspector slider to 1–12; code can still write any value, and Awake
    /// copies it into GetCar1.
    /// </summary>
    [Range (1, 12)]
    public int Car1Type = 1;

    [Range (1, 12)]
    public int Car2Type = 1;

    [Range (1, 12)]
    public int Car3Type = 1;

    [Range (1, 12)]
    public int Car4Type = 1;

    [Range (1, 12)]
    public int Car5Type = 1;

    /// <summary>
    /// Static copies of the CarNType settings, filled in Awake; static fields keep their values
    /// across scene loads, so they can be read without a reference to this component.
    /// </summary>
    public static int GetCar1;
    public static int GetCar2;
    public static int GetCar3;
    public static int GetCar4;
    public static int GetCar5;

    /// <summary>
    /// Set to MainMenu in Start just before CheckMenuState runs.
    /// </summary>
    MenuStates menuState;

    /// <summary>
    /// Public but hidden from the Inspector: Awake fills this by tag, so any value set in the
    /// editor is overwritten.
    /// </summary>
    [HideInInspector]
    public GameObject mainMenuCanvas;
    [HideInInspector]
    public GameObject settingsCanvas;

    [HideInInspector]
    public GameObject level_1_10_Canvas;
    [HideInInspector]
    public GameObject level_11_20_Canvas;
    [HideInInspector]
    public GameObject level_21_25_Canvas;

    [HideInInspector]
    public GameObject carLockSign;

    /// <summary>
    /// Both are looked up by name in Awake; carPosTransform is the one Update rotates.
    /// </summary>
    [HideInInspector]
    public Transform carPosTransform, sceneTransform;

    /// <summary>
    /// Found by name in Awake and hidden right away, so it must be active in the scene when Awake
    /// runs, because GameObject.Find skips inactive objects.
    /// </summary>
    [HideInInspector]
    public GameObject negativeInfo;
    /// <summary>
    /// Child "Middle/Lock" of the main menu canvas, hidden in Awake.
    /// </summary>
    GameObject lockImage;
    GameObject visual1, visual2, visual3, visual4, visual5;

    Image oilStatusImage, damageStatusImage;

    GameObject loadingScreen;

    /// <summary>
    /// One button image per level from 1 to 25, found in Awake under the 1–10, 11–20 and 21–25
    /// canvases; the star images and texts below follow the same numbering.
    /// </summary>
    Image level1, level2, level3, level4, level5, level6, level7, level8, level9, level10, level11, level12, level13, level14, level15, level16, level17, level18, level19, level20, level21, level22, level23, level24, level25;

    Image level1star, level2star, level3star, level4star, level5star, level6star, level7star, level8star, level9star, level10star, level11star, level12star, level13star, level14star, level15star, level16star, level17star, level18star, level19star, level20star, level21star, level22star, level23star, level24star, level25star;

    /// <summary>
    /// Each text is the child named "Text" under the matching level image.
    /// </summary>
    Text level1text, level2text, level3text, level4text, level5text, level6text, level7text, level8text, level9text, level10text, level11text, level12text, level13text, level14text, level15text, level16text, level17text, level18text, level19text, level20text, level21text, level22text, level23text, level24text, level25text;
    /// <summary>
    /// Hidden int fields on the component; none of them are assigned in the code here.
    /// </summary>
    [HideInInspector]
    public int Car1, Car2, Car3, Car4, Car5, CarToShow, ChosenCar, Car1Duration, Car2Duration, Car3Duration, Car4Duration, Car5Duration, Oil, Audio, Control, Coin, Level, Star1, Star2, Star3, Star4, Star5, Star6, Star7, Star8, Star9, Star10, Star11, Star12, Star13, Star14, Star15, Star16, Star17, Star18, Star19, Star20, Star21, Star22, Star23, Star24, Star25, Car1Texture, Car2Texture, Car3Texture, Car4Texture, Car5Texture;

    Text fuelText, oilStatus, coinText, serviceText, damageStatus;

    AudioClip click, negative, positive;

    GameObject control1, control2, control3, control4, control5, control6;

    Image carColorImage;
    GameObject bought, buy, watchVideoButton;
    Text buyCoinText;
    Color grayColor;
    /// <summary>
    /// Each array is created with room for two renderers in Awake.
    /// </summary>
    Renderer[] visual1renderer, visual2renderer, visual3renderer, visual4renderer, visual5renderer;
    Color lightGreen, lightMetallic, mint, orange, pink, purple;
    /// <summary>
    /// Thirteen colours, built in Awake from Unity's named colours and the six custom ones.
    /// </summary>
    Color[] carColors;


    /// <summary>
    /// AudioListener.volume is global and covers every sound in the game; enabling this component
    /// always resets it to full volume, whatever it was before.
    /// </summary>
    void OnEnable()
    {
        AudioListener.volume = 1f;
    }

    private void OnDisable()
    {
        // Setting it to 0 mutes all audio, not only the music, while the component is disabled.
        AudioListener.volume = 0; // arkaplanda müzik çalmayı engelledik.
    }

    /// <summary>
    /// Called by name through Invoke three seconds after Start, so renaming it breaks that call
    /// without any compile error.
    /// </summary>
    public void ShowOguryAd ()
    {
    }

	private void Awake()
    {
        // Frees assets that nothing references any more, for instance ones left behind by a scene
        // that was loaded before this menu.
        Resources.UnloadUnusedAssets();

        if (!PlayerPrefs.HasKey("Inited")) // uygulamayi ilk kez calistiriyorsak gir
        {
            // The flag is written only after InitInformation returns, so later launches skip it;
            // clearing PlayerPrefs makes it run again.
            InitInformation();
            PlayerPrefs.SetInt("Inited", 1);
        }

        GetCar1 = Car1Type;
        GetCar2 = Car2Type;
        GetCar3 = Car3Type;
        GetCar4 = Car4Type;
        GetCar5 = Car5Type;

        // Arrays of two slots are created here, before anything later in Awake can fill them.
        visual1renderer = new Renderer[2];
        visual2renderer = new Renderer[2];
        visual3renderer = new Renderer[2];
        visual4renderer = new Renderer[2];
        visual5renderer = new Renderer[2];

        // The alpha of 125 out of 255 gives this grey about 49% opacity.
        grayColor = new Color32(118, 118, 118, 125);

        // The car colours, indexed by the "CarNTexture" keys from 0 to 12.
        lightGreen = new Color32(144, 238, 144, 255);
        // The custom colours use Color32 with bytes from 0 to 255; when they are stored in the
        // Color array they become floats from 0 to 1, e.g. 144 becomes about 0.565.
        lightMetallic = new Color32(192, 198, 206, 255);
        mint = new Color32(152, 255, 204, 255);
        orange = new Color32(255, 140, 0, 255);
        pink = new Color32(255, 105, 180, 255);
        purple = new Color32(128, 0, 128, 255);
        carColors = new Color[] { Color.white, Color.black, Color.red, Color.blue, Color.green, Color.yellow, Color.gray, lightGreen, lightMetallic, mint, orange, pink, purple };

        // FindGameObjectWithTag returns only active objects, so every tagged canvas must be active
        // when Awake runs; FindChild can reach inactive children below them.
        mainMenuCanvas = GameObject.FindGameObjectWithTag("MainMenuCanvas");
        lockImage = mainMenuCanvas.transform.FindChild("Middle").FindChild("Lock").gameObject;
        lockImage.SetActive(false);

        settingsCanvas = GameObject.FindGameObjectWithTag("SettingsCanvas");
        // NegativeInfo is cached before it is hidden, because a later Find call would no longer
        // see it.
        negativeInfo = GameObject.Find("NegativeInfo");
        negativeInfo.SetActive(false);

        // Six control choices, all looked up under SettingsPanel/Control by their fixed child
        // names.
        control1 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control1").gameObject;
        control2 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control2").gameObject;
        control3 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control3").gameObject;
        control4 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control4").gameObject;
        control5 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control5").gameObject;
        control6 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control6").gameObject;

        level_1_10_Canvas = GameObject.FindGameObjectWithTag("Level_1_10");

        // The level buttons and star images are looked up by name under each canvas's "Panel"
        // child; a renamed child leaves the field unset, and the chained calls fail there.
        level1 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level1").gameObject.GetComponent<Image>();
        level2 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level2").gameObject.GetComponent<Image>(); ;
        level3 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level3").gameObject.GetComponent<Image>(); ;
        level4 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level4").gameObject.GetComponent<Image>(); ;
        level5 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level5").gameObject.GetComponent<Image>(); ;
        level6 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level6").gameObject.GetComponent<Image>(); ;
        level7 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level7").gameObject.GetComponent<Image>(); ;
        level8 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level8").gameObject.GetComponent<Image>(); ;
        level9 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level9").gameObject.GetComponent<Image>(); ;

        level1star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star1").gameObject.GetComponent<Image>();
        level2star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star2").gameObject.GetComponent<Image>();
        level3star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star3").gameObject.GetComponent<Image>();
        level4star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star4").gameObject.GetComponent<Image>();
        level5star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star5").gameObject.GetComponent<Image>();
        level6star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star6").gameObject.GetComponent<Image>();
        level7star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star7").gameObject.GetComponent<Image>();
        level8star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star8").gameObject.GetComponent<Image>();
        level9star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star9").gameObject.GetComponent<Image>();
        level10star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star10").gameObject.GetComponent<Image>();

        level10 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level10").gameObject.GetComponent<Image>(); ;

        level_11_20_Canvas = GameObject.FindGameObjectWithTag("Level_11_20");

        level11 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level11").gameObject.GetComponent<Image>(); ;
        level12 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level12").gameObject.GetComponent<Image>(); ;
        level13 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level13").gameObject.GetComponent<Image>(); ;
        level14 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level14").gameObject.GetComponent<Image>(); ;
        level15 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level15").gameObject.GetComponent<Image>(); ;
        level16 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level16").gameObject.GetComponent<Image>(); ;
        level17 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level17").gameObject.GetComponent<Image>(); ;
        level18 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level18").gameObject.GetComponent<Image>(); ;
        level19 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level19").gameObject.GetComponent<Image>(); ;
        level20 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level20").gameObject.GetComponent<Image>(); ;

        level11star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star11").gameObject.GetComponent<Image>();
        level12star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star12").gameObject.GetComponent<Image>();
        level13star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star13").gameObject.GetComponent<Image>();
        level14star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star14").gameObject.GetComponent<Image>();
        level15star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star15").gameObject.GetComponent<Image>();
        level16star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star16").gameObject.GetComponent<Image>();
        level17star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star17").gameObject.GetComponent<Image>();
        level18star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star18").gameObject.GetComponent<Image>();
        level19star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star19").gameObject.GetComponent<Image>();
        level20star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star20").gameObject.GetComponent<Image>();

        // The canvas for levels 21 to 25 is looked up by the tag "Level_21_30", so the scene
        // object must carry exactly that tag.
        level_21_25_Canvas = GameObject.FindGameObjectWithTag("Level_21_30");

        level21 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level21").gameObject.GetComponent<Image>(); ;
        level22 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level22").gameObject.GetComponent<Image>(); ;
        level23 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level23").gameObject.GetComponent<Image>(); ;
        level24 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level24").gameObject.GetComponent<Image>(); ;
        level25 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level25").gameObject.GetComponent<Image>(); ;

        level21star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star21").gameObject.GetComponent<Image>();
        level22star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star22").gameObject.GetComponent<Image>();
        level23star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star23").gameObject.GetComponent<Image>();
        level24star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star24").gameObject.GetComponent<Image>();
        level25star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star25").gameObject.GetComponent<Image>();

        // These lookups need the level images above to be assigned first, since each text is
        // searched under its level's transform.
        level1text = level1.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level2text = level2.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level3text = level3.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level4text = level4.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level5text = level5.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level6text = level6.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level7text = level7.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level8text = level8.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level9text = level9.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level10text = level10.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level11text = level11.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level12text = level12.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level13text = level13.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level14text = level14.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level15text = level15.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level16text = level16.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level17text = level17.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level18text = level18.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level19text = level19.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level20text = level20.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level21text = level21.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level22text = level22.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level23text = level23.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level24text = level24.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level25text = level25.transform.FindChild("Text").gameObject.GetComponent<Text>();

        // Like NegativeInfo, the loading screen is cached while active and then hidden until
        // StartLevel shows it.
        loadingScreen = GameObject.Find("Loading");
        loadingScreen.SetActive(false);

        carPosTransform = GameObject.Find("CarPos").GetComponent<Transform>();
        sceneTransform = GameObject.Find("Scene").GetComponent<Transform>();
        
        fuelText = GameObject.FindGameObjectWithTag("FuelText").GetComponent<Text>();
        oilStatus = GameObject.FindGameObjectWithTag("OilStatus").GetComponent<Text>();
        serviceText = GameObject.FindGameObjectWithTag("ServiceText").GetComponent<Text>();
        damageStatus = GameObject.FindGameObjectWithTag("DamageStatus").GetComponent<Text>();

        // The oil and damage bars are the Image on the parent of each status text, not on the text
        // itself.
        oilStatusImage = oilStatus.transform.parent.gameObject.GetComponent<Image>(); ;
        damageStatusImage = damageStatus.transform.parent.gameObject.GetComponent<Image>(); ;

        coinText = GameObject.FindGameObjectWithTag("CoinText").GetComponent<Text>();

        carColorImage = GameObject.FindGameObjectWithTag("CarTexture").GetComponent<Image>();
        bought = GameObject.FindGameObjectWithTag("Acquired");
        buy = GameObject.FindGameObjectWithTag("Buy");
        buyCoinText = GameObject.FindGameObjectWithTag("BuyCoinText").GetComponent<Text>();

        // Found by the tag "reklamtik" as it stands.
        watchVideoButton = GameObject.FindGameObjectWithTag("reklamtik");

        // Clips are loaded from a Resources folder by path, so each must sit under Resources/Audio
        // with these names.
        click = Resources.Load<AudioClip>("Audio/click");
        negative = Resources.Load<AudioClip>("Audio/negative");
        positive = Resources.Load<AudioClip>("Audio/positive");

        // These helpers run in this order and only after every reference above has been cached.
        InitAllCars(); // tüm araçları baslatma
        VisibleCarToShow(); // hangi arabayi gosterecegimiz setleniyor
        UpdateCarTexture(); // Renk olarak hangi arabayi secmisiz burada resimleri cagiriyoruz
        UpdateLevels(); // levelleri kac yildiz alir
        UpdateControlSection(); // kontrol menusunde hangisi secili
    }
	
    private void Start()
    {
        // Ads are set up before the banner, interstitial and rewarded-video requests below.
        string appId = "ca-app-pub-0000000000000000~0000000000"; // app id
        MobileAds.Initialize(appId);

        this.RequestBanner(); // banner i acar.
        this.RequestInterstitial();

        // Get singleton reward based video ad reference. 
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        // Each handler is added to a singleton, so every time Start runs it adds another
        // subscription.
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

        // The first video is requested only after the handlers are attached, so its load and fail
        // events reach them.
        this.RequestRewardBasedVideo();

        // The state is set before CheckMenuState so the main menu is the first screen handled.
        menuState = MenuStates.MainMenu;
        CheckMenuState(); // state i kontrol eder
        UpdateStars(); // yildizlarin guncelleneceği fonksiyon
        UpdateOilSprites(); // oil yazi ve barlarini gunceller
        UpdateCoinText(); // coin yazisi gunceller
        UpdateDamageBar(); // damage yazisi ve barini gunceller
        UpdateColorSprites(); // Car textureları update etme rengini satin aldiktan sonra vs. seçtiğimizde gözükmesi icin
        UpdateAcquiredAndBuy();
        // The three-second delay comes from Invoke; the target is named by string.
        Invoke("ShowOguryAd", 3f);  
    }

    void Update()
    {
        // Pressing A writes 15000 to the Coin key directly.
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayerPrefs.SetInt("Coin", 15000);
        }

        // The coin text is refreshed every frame, not only when coins change.
        UpdateCoinText();

        // This turns the display 20 degrees per second around Y; at 60 fps that is about 0.33
        // degrees a frame, so one full turn takes 18 seconds.
        carPosTransform.eulerAngles = new Vector3 (carPosTransform.eulerAngles.x, carPosTransform.eulerAngles.y + 20 * Time.deltaTime, carPosTransform.eulerAngles.z);
    }

    public void ShowRewardedAd()
    {
        // As with the interstitial, a video that is not ready yet is only requested again.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
            // A video that is not ready is not shown, so the user has to press again after it
            // loads.
            RequestRewardBasedVideo();
        }
    }

    // Create an ad request with test devices.
    private AdRequest CreateAdRequest()
    {
        // A new request is built for each call: it marks the simulator and one listed device as
        // test devices, adds comma-joined keywords, sets gender, birthday and child-directed
        // targeting, and passes a background colour as an extra.
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game,simulation,racing,race,simulator")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    // Load a banner ad.
    private void RequestBanner()
    {
        // A banner request uses this ad unit id for the new view.
        string adUnitId = "ca-app-pub-0000000000000000/0000000000"; // banner id
        // Clean up banner ad before creating a new one.
        if (this.bannerView != null)
        {
            // The old view is destroyed first, so only one banner exists at a time.
            this.bannerView.Destroy();
        }
        // Create a 320x50 banner at the bottom of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        // Load a banner ad.
        this.bannerView.LoadAd(this.CreateAdRequest());
    }

    //Button function that starts a level, given its number
    public void StartLevel(int level)
    {
        // A level is played only when it is unlocked, there is oil, and the chosen car is not
        // wrecked.
        if (PlayerPrefs.GetInt("Level" + level) != 1)
        {
            // The check asks for exactly 1 under "Level" plus the number, e.g. level 7 reads
            // "Level7"; a missing key reads as 0, so the level counts as locked.
            PlayNegative();
            ShowNegativeInfo("THIS LEVEL IS LOCKED!", "level");
        }
        else if (PlayerPrefs.GetInt("Oil") == 0)
        {
            // Only exactly 0 oil blocks play; any other value passes this check.
            PlayNegative();
            ShowNegativeInfo("YOU DON'T HAVE ANY OIL! \n REFILL IT FIRST! ", "oil");
        }
        else if (CarDuration(PlayerPrefs.GetInt("ChosenCar")) == 0)
        {
            // Here the chosen car's duration, read through CarDuration, must not be 0.
            PlayNegative();
            ShowNegativeInfo("YOUR CAR IS WRECKED! \n REPAIR IT FIRST! ", "damage");
        }
        else
        {
            // On success the level number is saved under "Level" before the scene changes, the
            // loading screen is shown, and the "Game" scene is loaded by name.
            PlayClick();
            PlayerPrefs.SetInt("Level", level);
            loadingScreen.SetActive(true);
            SceneManager.LoadScene("Game");
        }
    }

    public void ExitGameButton ()
    {
        // Application.Quit has no effect in the editor; it ends the app only in a built player.
        Application.Quit();
    }
}
