using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    [Fact]
    public void RoundScoresThenEndsInGameOverWithFundsStatsAndAds()
    {
        // A race start shows a bottom banner ad, and 61 seconds at 30 m/s outlasts the round.
        Play.Start("Race");
        Assert.Contains("ads: banner android-banner Phone_320x50 at BottomCenter", Engine.Log);
        Play.Drive(30);
        Engine.Run(61);

        var game = GameManager.Instance;
        Assert.True(game.GameOver);
        Assert.Equal("Game Over", Play.ActiveScreen);
        // All eight traffic cars, in both neighbouring lanes, were passed quickly and not hit.
        Assert.Equal(8, game.Overtakes);
        // Score is a tenth of the distance, rounded, plus 400, so a distance of 1800 gives 180 +
        // 400 = 580; funds are a rounded tenth of GameOverLeaderboardsButton.Score.
        Assert.Equal(Mathf.RoundToInt(game.Distance * 0.1f) + 400, game.Score);
        Assert.Equal(Mathf.RoundToInt(GameOverLeaderboardsButton.Score * 0.1f), PlayerPrefs.GetInt("funds", 0));
        // Best values and the single unlocked achievement are read from Kiz10ApiManager.I, which
        // Play.Load replaces afresh.
        Assert.Equal(8, Kiz10ApiManager.I.Best["OVERTAKE"]);
        Assert.Equal(2, Kiz10ApiManager.I.Best["TRAVEL"]);
        Assert.Equal(new[] { Kiz10ApiManager.Achievement.OVERTAKE5 }, Kiz10ApiManager.I.Unlocked);
        // Game over sets showInterstitial and hides the banner.
        Assert.True(AdManager.showInterstitial);
        Assert.Contains("ads: banner hidden", Engine.Log);

        // The next scene's start shows one interstitial.
        Play.Click("Restart");
        // Showing the interstitial clears the flag again.
        Assert.Equal(1, Play.Count("ads: interstitial android-interstitial"));
        Assert.False(AdManager.showInterstitial);
    }

    [Fact]
    public void HudShowsSpeedScoreTimeAndPanels()
    {
        Play.Start("Race");
        // At speed the HUD shows speed, score, remaining time to one decimal and the Highspeed and
        // Overtakes panels; after 2.1 seconds stopped, both panels are gone.
        Play.Drive(46);
        Engine.Run(1.6f);
        Assert.True(Play.Drew("147 km/h"));
        Assert.True(Play.Drew(GameManager.Instance.Score.ToString()));
        Assert.True(Play.Drew(GameManager.Instance.RemainingTime.ToString("#0.0") + " s"));
        Assert.True(Play.Drew("Highspeed"));
        Assert.True(Play.Drew("Overtakes"));

        Play.Drive(0);
        Engine.Run(2.1f);
        Assert.False(Play.Drew("Highspeed"));
        Assert.False(Play.Drew("Overtakes"));

        // From ten seconds left, the time blinks with a coin sound each time it comes back.
        Engine.Run(46.2f);
        // After 49.9 seconds in total no coin sound has played; over the next 30 frames the time
        // row at y 90 alternates between 9.9 s and an empty string, with one coin sound.
        Assert.Equal(0, Play.Count("PlayOneShot Coin at volume 1"));
        var time = Enumerable.Range(0, 30).Select(i => { Engine.Frame(); return Engine.Drawn.Single(d => d.Rect.y == 90).Text; }).ToList();
        Assert.Contains("9.9 s", time);
        Assert.Contains("", time);
        Assert.Equal(1, Play.Count("PlayOneShot Coin at volume 1"));
    }

    [Fact]
    public void PauseFreezesTheRoundAndReturnsOrRestarts()
    {
        Play.Start("Race");
        Play.Drive(30);
        Engine.Run(1);
        // While paused, both the remaining time and the car's z stay fixed over a second of run
        // time.
        Play.Click("Pause");
        var time = GameManager.Instance.RemainingTime;
        var z = Car.PlayerInstance.transform.position.z;
        Engine.Run(1);
        Assert.Equal("Pause", Play.ActiveScreen);
        Assert.Equal(time, GameManager.Instance.RemainingTime);
        Assert.Equal(z, Car.PlayerInstance.transform.position.z);

        // Return goes back to Ingame, and the time runs down again.
        Play.Click("Return");
        Engine.Run(1);
        Assert.Equal("Ingame", Play.ActiveScreen);
        Assert.True(GameManager.Instance.RemainingTime < time);

        // In a race the back key pauses.
        Engine.Press(KeyCode.Escape);
        Assert.True(GameManager.Instance.Paused);
        // Restart from pause begins a new round with more than 59 seconds left, time scale 1 and a
        // Game Start analytics event.
        Play.Click("Restart");
        Assert.True(GameManager.Instance.RemainingTime > 59);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("analytics: Game Start = 0", Engine.Log);
    }

    [Fact]
    public void MenuFromARaceOpensTheGarageWithResumeWhichRacesAgain()
    {
        Play.Start("Race");
        Play.Click("Pause");
        // Menu from pause loads level 1 straight into the Garage and shows an interstitial; Resume
        // there loads level 2.
        Play.Click("Menu");
        Engine.Run(0.1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Garage", Play.ActiveScreen);
        Assert.Contains("ads: interstitial android-interstitial", Engine.Log);

        Play.Click("Resume");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void CollisionSparksAndNoOvertakeForAHitOrSlowlyPassedCar()
    {
        Play.Start("Race");
        // Placed at x 4.5 behind Traffic 1, the player hits it; sparks appear near the impact at z
        // 56 to 60, and the hit car is not counted as an overtake.
        Car.PlayerInstance.transform.position = new Vector3(4.5f, 0, 40);
        Play.Drive(30);
        Engine.Run(1.5f);
        Assert.Equal("Traffic 1", Car.PlayerInstance.CollidedCars.Single().name);
        var sparks = EffectsManager.Instance.GetComponentsInChildren<Transform>().Where(t => t.name == "Sparks").ToList();
        Assert.NotEmpty(sparks);
        Assert.InRange(sparks[0].position.z, 56, 60);
        Assert.Equal(0, GameManager.Instance.Overtakes);

        // Beside the car for longer than OvertakeMaximumTime: it is forgotten before it is behind.
        Play.Start("Race");
        // At 2 m/s for 10 seconds the car moves from z 50 to past 66 beside a traffic car, yet no
        // overtake counts.
        Car.PlayerInstance.transform.position = new Vector3(1.5f, 0, 50);
        Play.Drive(2);
        Engine.Run(10);
        Assert.True(Car.PlayerInstance.transform.position.z > 66);
        Assert.Equal(0, GameManager.Instance.Overtakes);
    }

    [Fact]
    public void OppositeCountsOnlyWholeCarAcrossAboveMinimumSpeedInTwoWay()
    {
        Play.Start("Race");
        // At x -0.5 the car is only partly across the centre, so no opposite time counts; at x
        // -1.5 one second adds about one.
        Car.PlayerInstance.transform.position = new Vector3(-0.5f, 0, 0);
        Play.Drive(30);
        Engine.Run(1);
        Assert.Equal(0, GameManager.Instance.Opposite);
        Assert.False(Play.Drew("Opposite lane"));

        Car.PlayerInstance.transform.position = new Vector3(-1.5f, 0, 30);
        Engine.Run(1);
        Assert.InRange(GameManager.Instance.Opposite, 0.9f, 1.1f);
        Assert.True(Play.Drew("Opposite lane"));

        // At 10 m/s the counter stops, since this is below the minimum speed.
        Play.Drive(10);
        var opposite = GameManager.Instance.Opposite;
        Engine.Run(1);
        Assert.Equal(opposite, GameManager.Instance.Opposite);

        // One-on-one counts the time ahead of the opponent instead.
        Play.Start("Race", GameType.OneOnOne);
        // In OneOnOne the same position adds to InfrontOfOpponent instead of Opposite.
        Car.PlayerInstance.transform.position = new Vector3(-1.5f, 0, 0);
        Play.Drive(30);
        Engine.Run(1);
        Assert.Equal(0, GameManager.Instance.Opposite);
        Assert.InRange(GameManager.Instance.InfrontOfOpponent, 0.9f, 1.1f);
        Assert.True(Play.Drew("Ahead of opponent"));
    }

    [Fact]
    public void HighspeedThresholdAboveOneBecomesNinetyEightPercent()
    {
        // Load without a frame lets the threshold be set before the race starts; at 1.2 it acts as
        // 0.98, so 48.9 is not high speed and 49 is.
        Play.Load("Race");
        GameManager.Instance.HighspeedThreshold = 1.2f;
        Engine.Frame();
        Play.Drive(48.9f);
        Assert.False(GameManager.Instance.IsHighspeed());
        Play.Drive(49);
        Assert.True(GameManager.Instance.IsHighspeed());
    }
}
