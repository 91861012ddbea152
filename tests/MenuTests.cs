using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashCentresTheLogoThenLoadsTheMenu()
    {
        // 1920x1200 scales the layout by 1.5 and centres it 60 pixels down.
        Play.Load("Splash");
        Screen.width = 1920;
        Screen.height = 1200;
        Engine.Frame();
        var logo = Play.RectOf("Logo");
        // From the 1280x720 base the scale is 1920 / 1280 = 1.5, and the scaled height of 1080
        // leaves 120 spare pixels, half of which is the offset; the 750 x 316.5 logo is 500 x 211
        // at base size.
        Assert.Equal(new[] { 585f, 441.75f, 750f, 316.5f }, new[] { logo.x, logo.y, logo.width, logo.height });

        // Running 2.1 seconds is enough for the splash to move on to level 1, whose first screen
        // is Main.
        Engine.Run(2.1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Main", Play.ActiveScreen);
    }

    [Fact]
    public void ScreensSwitchDrawInTheirAlignmentAndIgnoreClicksWhileLoading()
    {
        Play.Load("Menu");
        Screen.width = 1600;
        Engine.Frame();
        // Left-aligned controls keep their place on a wide screen; centred ones move by half the
        // extra width.
        Assert.Equal(40, Play.RectOf("Facebook").x);
        // At width 1600 the extra width is 320, so a centred control moves 160 pixels, which puts
        // Play at 490 on the 1280 base.
        Assert.Equal(650, Play.RectOf("Play").x);
        Assert.True(Play.Drew("Background"));

        // An unknown screen name leaves the current screen active and only logs an error.
        Menu.Instance.Activate("Nowhere");
        Assert.Equal("Main", Play.ActiveScreen);
        Assert.Contains("Error: No menu screen found with name Nowhere.", Engine.Log);

        Play.Click("Options");
        Assert.Equal("Options", Play.ActiveScreen);
        // Activating a screen clears Active on the previous one, and a button click plays exactly
        // one click sound.
        Assert.False(Menu.Instance.MenuScreens.Single(s => s.name == "Main").Active);
        Assert.Equal(1, Play.Count("PlayOneShot Click at volume 1"));

        // While Loading is set, clicks are ignored, so the screen stays and no second click sound
        // plays.
        Menu.Instance.Loading = true;
        Play.Click("Back");
        Assert.Equal("Options", Play.ActiveScreen);
        Assert.Equal(1, Play.Count("PlayOneShot Click at volume 1"));

        Menu.Instance.Loading = false;
        // The Garage screen is drawn without the menu background.
        Menu.Instance.Activate("Garage");
        Engine.Frame();
        Assert.False(Play.Drew("Background"));
    }

    [Fact]
    public void MainMenuButtonsOpenTheirScreensAndLinks()
    {
        Play.Start("Menu");
        // Rate and More Games each open a link rather than a screen.
        Play.Click("Rate");
        Play.Click("More Games");
        Assert.Contains("OpenURL market://details?id=com.example.racing", Engine.Log);
        Assert.Contains("OpenURL http://games-portal.example", Engine.Log);

        Play.Click("Leaderboards");
        Assert.Equal("Choose Leaderboard", Play.ActiveScreen);
        Play.Click("Back");

        // Play opens the Garage with a door sound and moves the menu camera; without a race behind
        // it, Resume is not drawn.
        Play.Click("Play");
        Assert.Contains("PlayOneShot Door Open at volume 1", Engine.Log);
        Assert.Equal(new Vector3(0, 2, -6), MenuCamera.Instance.transform.position);
        Assert.Equal("Garage", Play.ActiveScreen);
        Engine.Frame();
        Assert.False(Play.Drew("Resume"));
    }

    [Fact]
    public void OptionsAreSavedAcrossStarts()
    {
        Play.Start("Menu");
        Play.Click("Options");
        // Music and Sound are toggled off, and the point (660, 390) on the 1280x720 layout selects
        // the Touch control type.
        Play.Click("Music");
        Play.Click("Sound");
        Engine.Click(660, 390);
        Assert.Equal(PlayerControlType.Touch, GameInfo.Instance.ControlType);
        // Clicking the chosen control type keeps it chosen.
        Engine.Click(660, 390);
        Assert.Equal(PlayerControlType.Touch, GameInfo.Instance.ControlType);

        // With keepPrefs the menu reloads with the saved choices, so music and sound stay off and
        // button clicks now play at volume 0.
        Play.Load("Menu", keepPrefs: true);
        Engine.Frame();
        Assert.False(MusicManager.Instance.On);
        Assert.False(SoundManager.Instance.On);
        Play.Click("Options");
        Assert.Contains("PlayOneShot Click at volume 0", Engine.Log);
    }

    [Fact]
    public void SharingCallsThePageAndHidesWhatWasShared()
    {
        Play.Start("Menu");
        // Each share button calls a page function with a URL-encoded argument.
        Play.Click("Facebook");
        Play.Click("Twitter");
        Assert.Contains("ExternalCall share(http%3A%2F%2Fgames-portal.example%2Fracing)", Engine.Log);
        Assert.Contains("ExternalCall tweet(I+raced+the+highway+%26+won!)", Engine.Log);

        // The page saves what was shared.
        PlayerPrefs.SetInt("facebook", 1);
        // Sampling 40 frames catches the share teaser both shown and hidden; with facebook saved,
        // only the Twitter button is still drawn.
        var teaser = Enumerable.Range(0, 40).Select(i => { Engine.Frame(); return Play.Drew("Share the game!"); }).ToList();
        Assert.False(Play.Drew("Facebook"));
        Assert.True(Play.Drew("Twitter"));
        Assert.Contains(true, teaser);
        Assert.Contains(false, teaser);

        // Once twitter is saved as well, after 1.5 seconds neither button nor anything at (40,
        // 480) is drawn.
        PlayerPrefs.SetInt("twitter", 1);
        Engine.Run(1.5f);
        Assert.False(Play.Drew("Twitter"));
        Assert.DoesNotContain(Engine.Drawn, d => d.Rect.x == 40 && d.Rect.y == 480);
    }

    [Fact]
    public void BackOpensExitAndReturnsAndExitQuits()
    {
        // Escape on Options opens Exit, and Escape on Exit returns to Options.
        Play.Start("Menu");
        Play.Click("Options");
        Engine.Press(KeyCode.Escape);
        Assert.Equal("Exit", Play.ActiveScreen);
        Engine.Press(KeyCode.Escape);
        Assert.Equal("Options", Play.ActiveScreen);

        // The Back button on Exit also returns to the previous screen, while its Exit button
        // quits.
        Engine.Press(KeyCode.Escape);
        Play.Click("Back");
        Assert.Equal("Options", Play.ActiveScreen);

        Engine.Press(KeyCode.Escape);
        Play.Click("Exit");
        Assert.True(Engine.Quitting);
        // No screen method ran, so the last screen logged on quit is empty.
        Assert.Equal("analytics:  = 0", Engine.Log.Last());
    }

    [Fact]
    public void StorePurchaseShowsItsStateAndOnlyPaidAddsFunds()
    {
        Play.Start("Menu");
        // Store is reached by Activate; the click at (640, 495) starts a purchase, which sets
        // Loading, replaces the pack label with Purchasing... and makes Back do nothing.
        Menu.Instance.Activate("Store");
        Engine.Frame();
        Engine.Click(640, 495);
        Assert.True(Menu.Instance.Loading);
        Assert.True(Play.Drew("Purchasing..."));
        Assert.False(Play.Drew("15,000 coins"));
        Play.Click("Back");
        Assert.Equal("Store", Play.ActiveScreen);

        // Play.Load leaves AnswerPaid false, so the purchase is reported failed after about half a
        // second, and Loading clears within two more seconds without adding funds.
        Engine.Run(0.5f);
        Assert.True(Play.Drew("Purchase failed"));
        Engine.Run(2);
        Assert.False(Menu.Instance.Loading);
        Assert.Equal(0, PlayerPrefs.GetInt("funds", 0));

        // A paid answer for the pack at (320, 495) adds 5000 funds.
        BillingService.AnswerPaid = true;
        Engine.Click(320, 495);
        Engine.Run(0.6f);
        Assert.True(Play.Drew("Purchase complete"));
        Assert.Equal(5000, PlayerPrefs.GetInt("funds", 0));
    }

    [Fact]
    public void LeaderboardLoadsUntilAScoreIsSubmitted()
    {
        Play.Start("Menu");
        Play.Click("Leaderboards");
        // Before any score has been submitted, the Highscores leaderboard stays on Loading....
        Play.Click("Highscores");
        Assert.True(Play.Drew("Loading..."));

        Play.Start("Race");
        // With no time left the race ends within 0.1 seconds; the leaderboard then shows the
        // player's score as the first row, at y 170, and Back returns to Game Over.
        GameManager.Instance.RemainingTime = 0;
        Engine.Run(0.1f);
        Play.Click("Leaderboard");
        Assert.Equal("View Leaderboard", Play.ActiveScreen);
        Assert.False(Play.Drew("Loading..."));
        Assert.Equal(new[] { "1", "Player", GameOverLeaderboardsButton.Score.ToString() }, Engine.Drawn.Where(d => d.Rect.y == 170).Select(d => d.Text));
        Play.Click("Back");
        Assert.Equal("Game Over", Play.ActiveScreen);
    }

    [Fact]
    public void MoreGamersBannerIsRequestedOnShowAndOpensItsLink()
    {
        Play.Start("Menu");
        // Nothing is drawn at x 990 on the first Main screen; showing Main again requests the
        // Square banner.
        Assert.DoesNotContain(Engine.Drawn, d => d.Rect.x == 990);
        Play.Click("Options");
        Play.Click("Back");
        Assert.Contains("MoreGamers: banner Square", Engine.Log);

        // A click inside the banner opens its link with the banner name and logs a MoreGamers
        // analytics event.
        Engine.Click(1100, 350);
        Assert.Contains("OpenURL http://games-portal.example/more?banner=Square", Engine.Log);
        Assert.Contains("analytics: MoreGamers [http://games-portal.example] = 0", Engine.Log);
    }

    [Fact]
    public void AnalyticsEventsReachTheComponentUnlessDisabled()
    {
        Play.Start("Menu");
        var analytics = AnalyticsManager.Instance.googleAnalytics;
        // A started menu sends only Init to the analytics component.
        Assert.Equal(new[] { "Init = 0" }, analytics.Events);

        Play.Load("Menu");
        // disable is set before the first frame, so neither Init nor the event logged on quitting
        // through Exit reaches the component.
        AnalyticsManager.Instance.disable = true;
        Engine.Frame();
        Engine.Press(KeyCode.Escape);
        Play.Click("Exit");
        Assert.Empty(AnalyticsManager.Instance.googleAnalytics.Events);
    }
}
