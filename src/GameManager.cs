/*
 * Runs one timed driving round. Each frame it counts down the time, tracks distance and the
 * opposite-lane, high-speed and lead timers from the player car, detects overtakes with two
 * capsule casts, and rebuilds Score. When time runs out, Over freezes the round, pays out, submits
 * stats and achievements, and queues an interstitial for the next scene. Start needs
 * AdManager.Instance to exist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
    [Header("Properties")]
    public bool GameOver, Paused;
    public string MenuScene;
    
    [Header("Score")]
    public int Score;
    public float ScoreFactor;
    
    [Header("Time")]
    public float StartingTime;
    public float RemainingTime;

    [Header("Opponent")]
    public float InfrontOfOpponent;
    public float OpponentFactor;
    
    [Header("Opposite")]
    public float Opposite;
    public float OppositeMinimumSpeed;
    public float OppositeFactor;
    
    [Header("Highspeed")]
    public float Highspeed;
    public float HighspeedThreshold;
    public float HighspeedFactor;
    
    [Header("Distance")]
    public float Distance;
    public float DistanceFactor;
    
    [Header("Overtakes")]
    public int Overtakes;
    public float OvertakesFactor;
    public float OvertakeCountDistance;
    public float OvertakeWidthFactor;
    public float OvertakeMaximumTime;
    /// <summary>
    /// Holds cars seen ahead of the player within the last OvertakeMaximumTime seconds; a listed
    /// car that then shows up behind counts as an overtake.
    /// </summary>
    public List<Car> LastInfrontCars = new List<Car>();

    public static GameManager Instance;
	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start () {
        ClearScore();
        
        RemainingTime = StartingTime;

        // A threshold above 1 would make IsHighspeed require a z velocity beyond MaximumSpeed, so
        // the threshold is capped at 0.98.
        if (HighspeedThreshold > 1)
            HighspeedThreshold = 0.98f;

		AdManager.Instance.ShowBanner();
    }
	
	// Update is called once per frame
	void Update () {
		// Keeps the screen on during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;


        if (GameOver)
            return;

        // Over runs on the first frame the time is at 0, but the rest of that frame still runs;
        // later frames return at the GameOver check above.
        if (RemainingTime <= 0)
            Over();
        RemainingTime -= Time.deltaTime;
        RemainingTime = Mathf.Max(0, RemainingTime);

        Distance = Car.PlayerInstance.transform.position.z;

        if (GameInfo.Instance.GameType == GameType.TwoWay)
        {
            // Counts seconds only while the car's right edge (position x plus half its collider
            // width) is left of x = 0 and its speed exceeds OppositeMinimumSpeed.
            if (Car.PlayerInstance.transform.position.x + Car.PlayerInstance.Model.collider.bounds.extents.x < 0 && Car.PlayerInstance.Speed > OppositeMinimumSpeed)
                Opposite += Time.deltaTime;
        }

        if (GameInfo.Instance.GameType == GameType.OneOnOne)
        {
            if (Car.PlayerInstance.transform.position.z > Car.OpponentInstance.transform.position.z)
                InfrontOfOpponent += Time.deltaTime;
        }

        if (IsHighspeed())
            Highspeed += Time.deltaTime;

        // Sweeps a capsule that spans the car's length, with a radius of half its width times
        // OvertakeWidthFactor, up to OvertakeCountDistance forward, against layer 9 only.
        var infront = Physics.CapsuleCastAll(
            Car.PlayerInstance.transform.position - Vector3.forward * Car.PlayerInstance.Model.collider.bounds.extents.z,
            Car.PlayerInstance.transform.position + Vector3.forward * Car.PlayerInstance.Model.collider.bounds.extents.z,
            Car.PlayerInstance.Model.collider.bounds.extents.x * OvertakeWidthFactor,
            Vector3.forward,
            OvertakeCountDistance,
            1 << 9
        );
        foreach (var cap in infront)
        {
            var car = cap.transform.GetComponent<Car>();
            if (!LastInfrontCars.Contains(car))
            {
                LastInfrontCars.Add(car);
                
                // Drops the car from the list after OvertakeMaximumTime, so a car that reaches the
                // rear cast later than that no longer counts.
                StartCoroutine(RemoveInfrontCar(car));
            }
        }
        
        var behind = Physics.CapsuleCastAll(
            Car.PlayerInstance.transform.position - Vector3.forward * Car.PlayerInstance.Model.collider.bounds.extents.z,
            Car.PlayerInstance.transform.position + Vector3.forward * Car.PlayerInstance.Model.collider.bounds.extents.z,
            Car.PlayerInstance.Model.collider.bounds.extents.x * OvertakeWidthFactor,
            Vector3.back,
            OvertakeCountDistance,
            1 << 9
        );
        foreach (var cap in behind)
        {
            var car = cap.transform.GetComponent<Car>();
            // A listed car now found behind counts once and is removed. Cars in the player's
            // CollidedCars are skipped and stay listed until their timer removes them.
            if (LastInfrontCars.Contains(car) && !Car.PlayerInstance.CollidedCars.Contains(car))
            {
                Overtakes++;

                LastInfrontCars.Remove(car);
            }
        }
        
        // Each term is rounded on its own. For example, Distance 1234.4 with DistanceFactor 0.1
        // gives 123, Opposite 10.5 with factor 2 gives 21, Highspeed 3 with factor 5 gives 15, and
        // 4 overtakes with factor 25 give 100, so Score is 259.
        Score = Mathf.RoundToInt(Distance * DistanceFactor) + Mathf.RoundToInt(Opposite * OppositeFactor) + Mathf.RoundToInt(Highspeed * HighspeedFactor) + Mathf.RoundToInt(Overtakes * OvertakesFactor);

    }

    public bool IsHighspeed()
    {
        // Compares only the z component of velocity with the HighspeedThreshold fraction of
        // MaximumSpeed; for example, 0.98 of 50 is 49.
        return Car.PlayerInstance.rigidbody.velocity.z >= Car.PlayerInstance.MaximumSpeed * HighspeedThreshold;
    }

    IEnumerator RemoveInfrontCar (Car car)
    {
        yield return new WaitForSeconds(OvertakeMaximumTime);

        LastInfrontCars.Remove(car);
    }

    /// <summary>
    /// Opposite and InfrontOfOpponent are not reset here; a new run gets them from the scene's
    /// values because Restart reloads the scene.
    /// </summary>
    private void ClearScore ()
    {
        Score = 0;

        Overtakes = 0;

        Highspeed = 0;

        Distance = 0;
    }
    
    public void Pause()
    {
        Paused = true;

        // A timeScale of 0 makes Time.deltaTime 0, so Update's timers stop, and the WaitForSeconds
        // in RemoveInfrontCar stalls until Unpause.
        Time.timeScale = 0;

        Menu.Instance.Activate("Pause");
    }
    
    public void Unpause()
    {
        Paused = false;

        Time.timeScale = 1;

        Menu.Instance.Activate("Ingame");
    }
    
    public void Over()
    {
        GameOver = true;

        GameOverLeaderboardsButton.Score = Score;

        // The payout is Score times ScoreFactor, rounded; for example, 259 with 0.1 gives 26, and
        // that same rounded value is also submitted as the score and the earn stat.
        StoreManager.Instance.AddFunds(Mathf.RoundToInt(Score * ScoreFactor));

        Menu.Instance.Activate("Game Over");

        Kiz10ApiManager.I.SubmitScore(Mathf.RoundToInt(Score * ScoreFactor));
        Kiz10ApiManager.I.SubmitScore(Kiz10ApiManager.Stat.EARN, Mathf.RoundToInt(Score * ScoreFactor));
        Kiz10ApiManager.I.SubmitScore(Kiz10ApiManager.Stat.OVERTAKE, Overtakes);
        Kiz10ApiManager.I.SubmitScore(Kiz10ApiManager.Stat.HIGHSPEED, Mathf.RoundToInt(Highspeed));
		// Distance is divided by 1000 before rounding, so 1234.4 is submitted as 1.
		Kiz10ApiManager.I.SubmitScore(Kiz10ApiManager.Stat.TRAVEL, Mathf.RoundToInt(Distance / 1000));
        Kiz10ApiManager.I.SubmitScore(Kiz10ApiManager.Stat.OPPOSITE, Mathf.RoundToInt(Opposite));
        UpdateAchievements();

        // AdManager.Start reads this static flag in the next loaded scene and then shows an
        // interstitial once.
        AdManager.showInterstitial = true;
		AdManager.Instance.HideBanner();
    }

    void UpdateAchievements()
    {
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.EARN500, Mathf.RoundToInt(Score * ScoreFactor));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.EARN1000, Mathf.RoundToInt(Score * ScoreFactor));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.EARN2000, Mathf.RoundToInt(Score * ScoreFactor));
        
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.OVERTAKE5, Overtakes);
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.OVERTAKE10, Overtakes);
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.OVERTAKE20, Overtakes);
        
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.HIGHSPEED100, Mathf.RoundToInt(Highspeed));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.HIGHSPEED200, Mathf.RoundToInt(Highspeed));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.HIGHSPEED300, Mathf.RoundToInt(Highspeed));
        
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.TRAVEL5, Mathf.RoundToInt(Distance / 1000));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.TRAVEL10, Mathf.RoundToInt(Distance / 1000));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.TRAVEL15, Mathf.RoundToInt(Distance / 1000));
        
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.OPPOSITE100, Mathf.RoundToInt(Opposite));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.OPPOSITE200, Mathf.RoundToInt(Opposite));
        Kiz10ApiManager.I.UnlockAchievement(Kiz10ApiManager.Achievement.OPPOSITE300, Mathf.RoundToInt(Opposite));
    }
    
    public void Restart()
    {
        Paused = false;
        // timeScale is global and survives the scene load, so it is reset before reloading in case
        // Restart is called from the pause menu.
        Time.timeScale = 1;
        
        AnalyticsManager.Instance.OnGameStart();
        
        Application.LoadLevel(Application.loadedLevel);
    }
    
    public void Quit()
    {
        Paused = false;

        Time.timeScale = 1;

        GameInfo.Instance.ShowGarage = true;

        Application.LoadLevel(MenuScene);
    }
}
