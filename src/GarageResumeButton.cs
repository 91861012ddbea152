using UnityEngine;

/// Garage resume button, enabled by ShowMenu after a race.
public class GarageResumeButton : MenuButton
{
    public override void OnClick()
    {
        // Races again.
        MenuLoading.Instance.Load();
    }
}
