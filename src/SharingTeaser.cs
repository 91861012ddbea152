/*
 * Blinking label drawn until both facebook and twitter preferences are positive; it stays visible
 * 0.7 s and hidden 0.5 s.
 */
using UnityEngine;

public class SharingTeaser : MenuLabel
{
    float blinkTime = 0.0f;
    float nextBlink = 0.0f;
    bool on = false;

    bool shared;

    public override void Show()
    {
        on = true;
    }

    /// <summary>
    /// Refreshed each LateUpdate, which runs before OnGUI, so Draw sees the flags stored this
    /// frame.
    /// </summary>
    public void LateUpdate()
    {
        bool facebook = PlayerPrefs.GetInt("facebook", 0) > 0;
        bool twitter = PlayerPrefs.GetInt("twitter", 0) > 0;

        shared = facebook && twitter;
    }

    public override void Draw()
    {
        if (shared)
        {
            return;
        }

        blinkTime += Time.deltaTime;

        if (blinkTime > nextBlink)
        {
            // The delay uses the state before toggling: leaving on gives a 0.5 s hidden phase,
            // leaving off a 0.7 s shown one.
            nextBlink = blinkTime + (on ? 0.5f : 0.7f);

            on = !on;
        }
        
        if (on)
        {
            GUI.Label(Position, Text, Style);
        }
        else
        {
            GUI.Label(Position, string.Empty, Style);
        }
    }
}
