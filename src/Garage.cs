using UnityEngine;

/// <summary>
/// The garage, which shows one car at a time.
/// </summary>
public class Garage : MonoBehaviour
{
    public static Garage Instance;

    /// Index of the car on show.
    public int CurrentCarIndex;

    void Awake()
    {
        Instance = this;
    }
}
