using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide player, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts one of the host's scenes afresh, as the player would after a new install.
/// </summary>
static class Play
{
    static readonly string prefs = Path.Combine(Path.GetTempPath(), "racing-tests-" + Environment.ProcessId + ".txt");

    static Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Scenes.Register();
    }

    /// <summary>
    /// Loads the scene without running a frame, so a test may set inspector values first.
    /// </summary>
    public static void Load(string scene, GameType type = GameType.TwoWay, bool keepPrefs = false)
    {
        if (!keepPrefs)
        {
            File.Delete(prefs);
        }
        Engine.Reset();
        Screen.width = 1280;
        Screen.height = 720;
        AdManager.showInterstitial = false;
        BillingService.AnswerPaid = false;
        Kiz10ApiManager.I = new Kiz10ApiManager();
        MoreGamersListener.Instance = new MoreGamersListener();
        Scenes.GameType = type;
        Engine.Load(scene);
    }

    public static void Start(string scene, GameType type = GameType.TwoWay)
    {
        Load(scene, type);
        Engine.Frame();
    }

    public static string ActiveScreen
    {
        get { return Menu.Instance.ActiveMenuScreen.name; }
    }

    public static bool Drew(string text)
    {
        return Engine.Drawn.Any(d => d.Text == text);
    }

    public static Rect RectOf(string text)
    {
        return Engine.Drawn.First(d => d.Text == text).Rect;
    }

    public static void Click(string text)
    {
        Assert.True(Engine.Click(text), "nothing drawn to click: " + text);
    }

    public static void Drive(float forward, float sideways = 0)
    {
        Car.PlayerInstance.rigidbody.velocity = new Vector3(sideways, 0, forward);
    }

    public static int Count(string logged)
    {
        return Engine.Log.Count(line => line == logged);
    }
}
