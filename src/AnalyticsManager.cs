/*
 * Sends named gameplay and menu events to a Google Analytics object, and skips every send while
 * disable is set. Other scripts reach it through Instance, which Awake assigns, and call its On...
 * handlers. Most screen handlers also record currentMenu, and that label is sent as an event name
 * when the application quits.
 */
using UnityEngine;

public class AnalyticsManager : MonoBehaviour {

	public bool disable;
	public GoogleAnalyticsV3 googleAnalytics;
	/// <summary>
	/// Holds the last screen label set by a handler and stays null until one of those handlers
	/// runs.
	/// </summary>
	private string currentMenu;

	public static AnalyticsManager Instance;
	public AnalyticsManager()
	{

	}

	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start () 
	{
	    Init ();

	}

	/// <summary>
	/// The overloads differ only in what they pass to LogEvent: a number goes as the third argument
	/// with null as the second, and a string goes as the second with 0 as the third.
	/// </summary>
	private void NewEvent (string s)
	{
		if (!disable) googleAnalytics.LogEvent(s, null, 0);
	}

	private void NewEvent (string s, int n)
	{
		if (!disable) googleAnalytics.LogEvent(s, null, n);
	}

	private void NewEvent (string s, float n)
	{
		if (!disable) googleAnalytics.LogEvent(s, null, n);
	}

		
	private void NewEvent (string s, string n)
	{
		if (!disable) googleAnalytics.LogEvent(s, n, 0);
	}


	public void Init ()
	{
		NewEvent ("Init");  
	}

	public void OnRestart()
	{
		currentMenu = "Hud";
		NewEvent ("Restarted the game", 1); 
	}

	public void OnViewHighscores()
	{
		currentMenu = "View Highscores";
		NewEvent ("Player viewed the highscores", 1); 
	}

	public void OnSubmittedScores()
	{
		currentMenu = "Highscores after playing and completing";
		NewEvent ("Submitted Scores", 1); 
	}

	public void OnDidNotSubmitScores()
	{
		currentMenu = "Highscores after playing and completing";
		NewEvent ("Did not submit scores", 1); 
	}

	public void OnMoreGamesPressed ()
	{
		NewEvent ("More game pressed"); 
	}

	public void OnGameOver()
	{
		NewEvent ("Game Over"); 
	}

	public void OnGameStart()
	{
		NewEvent ("Game Start"); 
	}

	public void OnCreditsPressed ()
	{
		currentMenu = "Credits";
		NewEvent ("Credits Pressed");  
	} 

	public void OnOptionsPressed ()
	{
		currentMenu = "Options";
		NewEvent ("Options Pressed"); 
	}

	public void OnHowToPlayPressed ()
	{
		currentMenu = "How To play";
		NewEvent ("How to play was pressed"); 
	}


	/// <summary>
	/// Unity calls this on quit, and the event name sent is whichever screen label a handler set
	/// last.
	/// </summary>
	public void OnApplicationQuit () 
	{
		NewEvent( currentMenu );
	}

	public void OnMainMenu () 
	{
		currentMenu = "Main Menu";
		NewEvent ("Main Menu");    
	}

	public void OnYouFailedScreen () 
	{
		currentMenu = "You lost screen";
		NewEvent ("You lost screen");    
	}

	public void OnLevelSelectionMenu () 
	{
		currentMenu = "Level Selection";
		NewEvent ("Level Selection Menu");    
	}

	public void OnLoadingScreen () 
	{
		currentMenu = "Loading screen";
		NewEvent ("Loading screen");
	}

	public void RatedApp () 
	{
		currentMenu = "Rate App Screen";
		NewEvent ("Rate App || Clicked Yes", 1);
	}

	public void DidNotRateApp () 
	{
		currentMenu = "Rate App Screen";
		NewEvent ("Rate App || Clicked No", 1);

	}


	public void MoreGamersClick(string url)
	{
		NewEvent("MoreGamers", url);
	}
}
