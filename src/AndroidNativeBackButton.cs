using UnityEngine;

public class AndroidNativeBackButton : MonoBehaviour
{
	public static AndroidNativeBackButton Instance;
	
	bool ExitActive;
	
	[HideInInspector]
	public string backMenu = "Main";
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start ()
	{
		ExitActive = false;	
	}
	
	void Update ()
	{
		// The back key returns from the exit screen, else opens it.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (ExitActive)
				GoBack();
			else
				ShowExit();
		}
	}
	
	public void GoBack()
	{
		ExitActive = false;
		Menu.Instance.Activate(backMenu);
	}
		
	public void ShowExit()
	{
		// remember where we are
		backMenu = Menu.Instance.ActiveMenuScreen.name;
		
		ExitActive = true;
		
		// In level index 2 the back key pauses the race instead of opening the exit screen.
		if(Application.loadedLevel == 2)
		{
			GameManager.Instance.Pause();
		}
		else
		{
			Menu.Instance.Activate("Exit");
		}
	}
}
