/*
 * Main menu button that passes the URL-escaped web tweet text to the hosting page's tweet
 * function, and stops drawing once the twitter preference holds a positive value.
 */
using UnityEngine;

public class MainMenuTwitterButton : MenuButton
{
    [Header ("Twitter (Android)")]
    public string ConsumerKey;
    
    public string ConsumerSecret;

    public string AndroidTweetText;
    
    public string iOSTweetText;

    [Header ("Twitter (Web)")]
    public string WebTweetText;

    public void Start()
    {
    }

    public override void OnDraw()
    {
        bool tweeted = PlayerPrefs.GetInt("twitter", 0) > 0;

        if (tweeted)
        {
            return;
        }

        base.OnDraw();
    }

    public override void OnClick()
    {
        Application.ExternalCall("tweet", WWW.EscapeURL(WebTweetText));
    }

    private void OnLogin(string name)
    {
    }
}
