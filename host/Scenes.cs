using UnityEngine;

/// <summary>
/// The game's scenes in build order, 0 "Splash", 1 "Menu", 2 "Race", built in code with the values
/// the editor would hold: default styles, blank placeholder textures and sounds, positions in the
/// 1280x720 layout.
/// </summary>
public static class Scenes
{
    /// The game type that each scene's GameInfo starts with, as set in the inspector.
    public static GameType GameType;

    public static void Register()
    {
        Engine.Register(0, "Splash", Splash);
        Engine.Register(1, "Menu", Menu);
        Engine.Register(2, "Race", Race);
    }

    static void Splash()
    {
        Object<SplashLogo>("Splash").Logo = new Texture2D(500, 211) { name = "Logo" };
        var loading = Object<SplashLoading>("Loading");
        loading.Delay = 2;
        loading.SceneToLoad = "Menu";
    }

    static void Menu()
    {
        Managers();
        var music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicManager>().Volume = 0.5f;
        Object<MenuLoading>("Loading").SceneToLoad = "Race";
        Object<MenuCamera>("Camera").GarageViews = new[] { new Vector3(0, 2, -6), new Vector3(10, 2, -6) };
        Object<Garage>("Garage");

        var menu = NewMenu(true);
        menu.gameObject.AddComponent<ShowMenu>();

        var main = NewScreen(menu, "Main");
        menu.ActiveMenuScreen = main.GetComponent<MenuScreen>();
        menu.ActiveMenuScreen.Active = true;
        var panel = Control<MenuBox>(main, "Panel", MenuAlignment.MiddleCenter);
        panel.Color = new Color(1, 1, 1, 0.5f);
        panel.Position = new Rect(440, 60, 400, 600);
        Label(main, "Main Menu", new Rect(490, 80, 300, 80));
        Button<MainMenuPlayButton>(main, "Play", 490, 180);
        Button<MainMenuOptionsButton>(main, "Options", 490, 270);
        Button<MainMenuLeaderboardsButton>(main, "Leaderboards", 490, 360);
        Button<MainMenuRateButton>(main, "Rate", 490, 450).RateLink = "market://details?id=com.example.racing";
        Button<MainMenuLinkButton>(main, "More Games", 490, 540).Link = "http://games-portal.example";
        var teaser = Control<SharingTeaser>(main, "Teaser", MenuAlignment.MiddleLeft);
        teaser.Text = "Share the game!";
        teaser.Position = new Rect(40, 480, 320, 60);
        Button<MainMenuFacebookButton>(main, "Facebook", 40, 560, 150, MenuAlignment.MiddleLeft).WebLink = "http://games-portal.example/racing";
        Button<MainMenuTwitterButton>(main, "Twitter", 210, 560, 150, MenuAlignment.MiddleLeft).WebTweetText = "I raced the highway & won!";
        var moreGamers = Control<MoreGamersPlaceholder>(main, "More Gamers", MenuAlignment.MiddleRight);
        moreGamers.Position = new Rect(990, 235, 250, 250);
        moreGamers.Style = new GUIStyle();

        var options = NewScreen(menu, "Options");
        Toggle<OptionsMusicToggle>(options, "Music", 180).Text = "Music";
        Toggle<OptionsSoundToggle>(options, "Sound", 270).Text = "Sound";
        var controls = Control<OptionsControlsToggle>(options, "Controls", MenuAlignment.MiddleCenter);
        controls.TiltPosition = new Rect(490, 360, 145, 70);
        controls.TouchPosition = new Rect(645, 360, 145, 70);
        Button<OptionsBackButton>(options, "Back", 490, 450);

        var garage = NewScreen(menu, "Garage");
        Button<MenuActivationButton>(garage, "Store", 40, 600, 300, MenuAlignment.MiddleLeft).MenuName = "Store";
        Button<MenuActivationButton>(garage, "Back", 40, 40, 300, MenuAlignment.MiddleLeft).MenuName = "Main";
        Button<GarageResumeButton>(garage, "Resume", 940, 600, 300, MenuAlignment.MiddleRight);

        var store = NewScreen(menu, "Store");
        for (int i = 0; i < 3; i++)
        {
            var item = Control<StoreItem>(store, "Item " + i, MenuAlignment.MiddleCenter);
            item.ItemIndex = i;
            item.Text = new[] { "5,000 coins", "15,000 coins", "50,000 coins" }[i];
            item.Cost = new[] { "$0.99", "$1.99", "$4.99" }[i];
            item.IconPosition = new Rect(190 + 320 * i, 200, 260, 160);
            item.TextPosition = new Rect(190 + 320 * i, 370, 260, 40);
            item.CostPosition = new Rect(190 + 320 * i, 410, 260, 40);
            item.ButtonPosition = new Rect(190 + 320 * i, 460, 260, 70);
        }
        Control<StoreLoadingLabel>(store, "Loading", MenuAlignment.MiddleCenter).Position = new Rect(390, 330, 500, 60);
        Button<StoreBackButton>(store, "Back", 490, 600);

        var choose = NewScreen(menu, "Choose Leaderboard");
        Button<MenuActivationButton>(choose, "Highscores", 490, 270).MenuName = "View Leaderboard";
        Button<MenuActivationButton>(choose, "Back", 490, 450).MenuName = "Main";

        Button<ViewLeaderboardBack>(Leaderboard(menu), "Back", 490, 600);

        var exit = NewScreen(menu, "Exit");
        var question = Control<MenuText>(exit, "Question", MenuAlignment.MiddleCenter);
        question.text = "Do you really want to quit?";
        question.X = 390;
        question.Y = 200;
        question.LabelPosition = new Rect(0, 0, 500, 80);
        Button<MenuExitButton>(exit, "Exit", 490, 320);
        Button<MenuExitBackButton>(exit, "Back", 490, 410);
        Button<MenuLinkButton>(exit, "More Games", 490, 500).Link = "http://games-portal.example";
    }

    static void Race()
    {
        Managers();
        Object<EffectsManager>("Effects").SparkPrefab = new GameObject("Sparks");

        var game = Object<GameManager>("Game");
        game.MenuScene = "Menu";
        game.StartingTime = 60;
        game.ScoreFactor = 0.1f;
        game.OpponentFactor = 1;
        game.OppositeMinimumSpeed = 20;
        game.OppositeFactor = 10;
        game.HighspeedThreshold = 0.9f;
        game.HighspeedFactor = 10;
        game.DistanceFactor = 0.1f;
        game.OvertakesFactor = 50;
        game.OvertakeCountDistance = 30;
        game.OvertakeWidthFactor = 2.5f;
        game.OvertakeMaximumTime = 2;

        // Lanes at x = 1.5 and 4.5 go the player's way; x below 0 is the oncoming side.
        NewCar("Player", 1.5f, 0, 0).Player = true;
        NewCar("Opponent", 4.5f, 0, 0).Opponent = true;
        for (int i = 1; i <= 8; i++)
        {
            NewCar("Traffic " + i, i % 3 == 0 ? -1.5f : 4.5f, 60 * i, 9);
        }

        var menu = NewMenu(false);

        var ingame = NewScreen(menu, "Ingame");
        menu.ActiveMenuScreen = ingame.GetComponent<MenuScreen>();
        menu.ActiveMenuScreen.Active = true;
        Control<IngameScoreLabel>(ingame, "Score", MenuAlignment.MiddleCenter).Position = new Rect(540, 20, 200, 60);
        var time = Control<IngameTimeLabel>(ingame, "Time", MenuAlignment.MiddleCenter);
        time.Position = new Rect(590, 90, 100, 50);
        time.Suffix = " s";
        var speed = Control<IngameSpeedLabel>(ingame, "Speed", MenuAlignment.MiddleRight);
        speed.Position = new Rect(1040, 640, 220, 60);
        speed.Suffix = " km/h";
        Panel<IngameHighspeedLabel>(ingame, "Highspeed", 160);
        Panel<IngameOpponentLabel>(ingame, "Ahead of opponent", 260);
        Panel<IngameOppositeLabel>(ingame, "Opposite lane", 360);
        Panel<IngameOvertakeLabel>(ingame, "Overtakes", 460).ShowDuration = 2;
        Button<IngamePauseButton>(ingame, "Pause", 1140, 20, 120, MenuAlignment.TopRight);

        var pause = NewScreen(menu, "Pause");
        Button<PauseReturnButton>(pause, "Return", 490, 200);
        Button<PauseRestartButton>(pause, "Restart", 490, 290);
        Button<PauseMenuButton>(pause, "Menu", 490, 380);

        var over = NewScreen(menu, "Game Over");
        Label(over, "Game Over", new Rect(490, 100, 300, 80));
        Button<GameOverLeaderboardsButton>(over, "Leaderboard", 490, 200);
        Button<PauseRestartButton>(over, "Restart", 490, 290);
        Button<PauseMenuButton>(over, "Menu", 490, 380);

        Button<MenuActivationButton>(Leaderboard(menu), "Back", 490, 600).MenuName = "Game Over";
    }

    /// <summary>
    /// The managers that both the menu and the race reach through Instance.
    /// </summary>
    static void Managers()
    {
        Object<GameInfo>("Game Info").GameType = GameType;

        var sound = new GameObject("Sound");
        sound.AddComponent<AudioSource>();
        var sounds = sound.AddComponent<SoundManager>();
        sounds.Volume = 1;
        sounds.Click = new AudioClip { name = "Click" };
        sounds.Coin = new AudioClip { name = "Coin" };
        sounds.DoorOpen = new AudioClip { name = "Door Open" };

        var ads = Object<AdManager>("Ads");
        ads.bannerEnabled = true;
        ads.androidBannerUnitId = "android-banner";
        ads.iosBannerUnitId = "ios-banner";
        ads.bannerLocation = AdManager.AdMobLocation.BottomCenter;
        ads.androidInterstitialUnitId = "android-interstitial";
        ads.iosInterstitialUnitId = "ios-interstitial";

        var analytics = new GameObject("Analytics");
        analytics.AddComponent<AnalyticsManager>().googleAnalytics = analytics.AddComponent<GoogleAnalyticsV3>();

        Object<AndroidNativeBackButton>("Back Button");
        Object<ScoreManager>("Scores");
        var store = Object<StoreManager>("Store");
        store.ProductIdentifiers = new[] { "coins.5000", "coins.15000", "coins.50000" };
        store.ProductFunds = new[] { 5000, 15000, 50000 };
    }

    static Menu NewMenu(bool background)
    {
        var menu = Object<Menu>("Menu");
        menu.Accent = new Color(1, 0.85f, 0.3f, 1);
        menu.DisplayBackground = background;
        menu.Background = new Texture2D(1280, 720) { name = "Background" };
        menu.BackgroundScaleMode = ScaleMode.ScaleAndCrop;
        return menu;
    }

    static GameObject NewScreen(Menu menu, string name)
    {
        var screen = new GameObject(name);
        screen.transform.parent = menu.transform;
        screen.AddComponent<MenuScreen>();
        return screen;
    }

    /// <summary>
    /// A "View Leaderboard" screen without its back button, which differs between the scenes.
    /// </summary>
    static GameObject Leaderboard(Menu menu)
    {
        var view = NewScreen(menu, "View Leaderboard");
        var count = Control<ViewLeaderboardCount>(view, "Positions", MenuAlignment.MiddleCenter);
        count.Title = "#";
        count.TitlePosition = new Rect(290, 100, 80, 50);
        count.CountPosition = new Rect(300, 170, 0, 0);
        count.CountTextHeight = 40;
        var players = Control<ViewLeaderboardPlayers>(view, "Players", MenuAlignment.MiddleCenter);
        players.Title = "Player";
        players.TitlePosition = new Rect(390, 100, 300, 50);
        players.PlayerPosition = new Rect(400, 170, 0, 0);
        players.PlayerTextHeight = 40;
        var scores = Control<ViewLeaderboardScores>(view, "Scores", MenuAlignment.MiddleCenter);
        scores.Title = "Score";
        scores.TitlePosition = new Rect(790, 100, 200, 50);
        scores.ScorePosition = new Rect(800, 170, 0, 0);
        scores.ScoreTextHeight = 40;
        var loading = Control<ViewLeaderboardLoading>(view, "Loading", MenuAlignment.MiddleCenter);
        loading.Text = "Loading...";
        loading.Position = new Rect(490, 300, 300, 60);
        return view;
    }

    /// <summary>
    /// A car with its rigidbody, and its collider on the child "Model".
    /// </summary>
    static Car NewCar(string name, float x, float z, int layer)
    {
        var body = new GameObject(name);
        body.layer = layer;
        body.transform.position = new Vector3(x, 0, z);
        body.AddComponent<Rigidbody>();
        var model = new GameObject("Model");
        model.layer = layer;
        model.transform.parent = body.transform;
        model.transform.localPosition = Vector3.zero;
        model.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4);
        var car = body.AddComponent<Car>();
        car.Model = model;
        car.MaximumSpeed = 50;
        return car;
    }

    static T Object<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static T Control<T>(GameObject screen, string name, MenuAlignment alignment) where T : MenuControl, new()
    {
        var control = new GameObject(name);
        control.transform.parent = screen.transform;
        var component = control.AddComponent<T>();
        component.Alignment = alignment;
        return component;
    }

    static T Button<T>(GameObject screen, string text, float x, float y, float width = 300, MenuAlignment alignment = MenuAlignment.MiddleCenter) where T : MenuButton, new()
    {
        var button = Control<T>(screen, text, alignment);
        button.Text = text;
        button.Position = new Rect(x, y, width, 70);
        return button;
    }

    static void Label(GameObject screen, string text, Rect position)
    {
        var label = Control<MenuLabel>(screen, text, MenuAlignment.MiddleCenter);
        label.Text = text;
        label.Position = position;
    }

    static dynamic Toggle<T>(GameObject screen, string name, float y) where T : MenuControl, new()
    {
        dynamic toggle = Control<T>(screen, name, MenuAlignment.MiddleCenter);
        toggle.Position = new Rect(490, y, 300, 70);
        return toggle;
    }

    /// <summary>
    /// One of the race's left-hand info panels, which share their fields but not a base class.
    /// </summary>
    static dynamic Panel<T>(GameObject screen, string text, float y) where T : MenuControl, new()
    {
        dynamic panel = Control<T>(screen, text, MenuAlignment.MiddleLeft);
        panel.Accent = new Color(1, 1, 1, 1);
        panel.LabelText = text;
        panel.PanelPosition = new Rect(20, y, 280, 90);
        panel.LabelPosition = new Rect(30, y + 5, 260, 35);
        panel.ValuePosition = new Rect(30, y + 45, 260, 35);
        return panel;
    }
}
