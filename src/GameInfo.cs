using UnityEngine;

public enum GameType
{
    TwoWay,
    OneOnOne
}

public enum PlayerControlType
{
    Tilt,
    Touch
}

/// <summary>
/// The player's choices, kept through scene loads: game type, car, controls, and whether the menu
/// opens on the garage after a race.
/// </summary>
public class GameInfo : MonoBehaviour
{
    public GameType GameType;
    public PlayerControlType ControlType;
    public int SelectedCarIndex;

    [HideInInspector]
    public bool ShowGarage;

    public static GameInfo Instance;

    void Awake()
    {
        // Keeps only the first instance, as MenuLoading does; later copies destroy their own object.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
