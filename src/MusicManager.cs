/*
 * Plays music at Volume or mutes it, and keeps the choice in the "sound" player pref, which
 * defaults to on and is saved on every change.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
    public static MusicManager Instance;

    public float Volume;

    public bool On
    {
        // Reads the live volume, so On stays false if Volume is 0.
        get { return audio.volume > 0; }
        set { audio.volume = value ? Volume : 0; PlayerPrefs.SetInt("sound", value ? 1 : 0); PlayerPrefs.Save(); }
    }
    
    void Awake()
    {
        Instance = this;

        audio.volume = PlayerPrefs.GetInt("sound", 1) > 0 ? Volume : 0;
    }
    
    // Use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
    }
}
