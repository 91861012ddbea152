using UnityEngine;

/// <summary>
/// The menu's camera, moved to a car's garage view.
/// </summary>
public class MenuCamera : MonoBehaviour
{
    public static MenuCamera Instance;

    /// Camera position of each car's garage view, by car index.
    public Vector3[] GarageViews;

    void Awake()
    {
        Instance = this;
    }

    public void SwitchToGarage(int carIndex)
    {
        transform.position = GarageViews[carIndex];
    }
}
