using UnityEngine;

/// <summary>
/// Plays the interface's sound effects on its AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public float Volume;

    public AudioClip Click, Coin, DoorOpen;

    /// <summary>
    /// Read from the volume as MusicManager's, but saved under its own key, "effects".
    /// </summary>
    public bool On
    {
        get { return audio.volume > 0; }
        set { audio.volume = value ? Volume : 0; PlayerPrefs.SetInt("effects", value ? 1 : 0); PlayerPrefs.Save(); }
    }

    void Awake()
    {
        Instance = this;

        audio.volume = PlayerPrefs.GetInt("effects", 1) > 0 ? Volume : 0;
    }

    public void PlayClick()
    {
        audio.PlayOneShot(Click);
    }

    public void PlayCoin()
    {
        audio.PlayOneShot(Coin);
    }

    public void PlayDoorOpen()
    {
        audio.PlayOneShot(DoorOpen);
    }
}
