using UnityEngine;

/// <summary>
/// Owns the menu screens and maps the 1280x720 virtual layout onto the real screen.
/// </summary>
public class Menu : MonoBehaviour
{
    public const float VirtualWidth = 1280;
    public const float VirtualHeight = 720;

    /// Accent color for UI.
    public Color Accent;

    [Header("Background")]
    /// Whether to display background.
    public bool DisplayBackground = false;
    
    /// Main menu background texture.
    public Texture2D Background;
    
    /// Scale mode for background texture.
    public ScaleMode BackgroundScaleMode;

    // Currently active menu screen.
    public MenuScreen ActiveMenuScreen;

   	// Stop multiple button presses while we are loading
	[HideInInspector]
	public bool Loading;

    // Singleton instance.
    public static Menu Instance;

    [HideInInspector]
    public MenuScreen[] MenuScreens = new MenuScreen[0];

    /// Sets up a matrix that centers GUI scaling based on the virtual width.
    public static void SetCenterMatrix()
    {
        // A uniform scale fits the virtual size inside the screen. For example, 1920x1200 gives
        // min(1.5, 1.667) = 1.5.
        float matrixScale = Mathf.Min(Screen.width / VirtualWidth, Screen.height / VirtualHeight);
        
        // The leftover space is split evenly. In the same example: (1920 - 1920) / 2 = 0 and (1200
        // - 1080) / 2 = 60.
        float matrixWidth = (Screen.width - VirtualWidth * matrixScale) / 2;
        float matrixHeight = (Screen.height - VirtualHeight * matrixScale) / 2;    
        
        GUI.matrix = Matrix4x4.TRS(new Vector3(matrixWidth, matrixHeight, 0), Quaternion.identity, new Vector3(matrixScale, matrixScale, 1));
    }
    
    /// <summary>
    /// Same scale, pinned to the left edge and centred vertically.
    /// </summary>
    public static void SetLeftMatrix()
    {
        float matrixScale = Mathf.Min(Screen.width / VirtualWidth, Screen.height / VirtualHeight);
        
        float matrixWidth = 0;
        float matrixHeight = (Screen.height - VirtualHeight * matrixScale) / 2;    
        
        GUI.matrix = Matrix4x4.TRS(new Vector3(matrixWidth, matrixHeight, 0), Quaternion.identity, new Vector3(matrixScale, matrixScale, 1));
    }

    /// Sets up a matrix that centers GUI scaling based on the virtual width aligned to middle right.
    public static void SetRightMatrix()
    {
        float matrixScale = Mathf.Min(Screen.width / VirtualWidth, Screen.height / VirtualHeight);

        // All leftover width goes to the left, so the layout touches the right edge.
        float matrixWidth = Screen.width - VirtualWidth * matrixScale;
        float matrixHeight = (Screen.height - VirtualHeight * matrixScale) / 2;    

        GUI.matrix = Matrix4x4.TRS(new Vector3(matrixWidth, matrixHeight, 0), Quaternion.identity, new Vector3(matrixScale, matrixScale, 1));
    }
    
    /// Sets up a matrix that centers GUI scaling based on the virtual width aligned to top right.
    public static void SetTopRightMatrix()
    {
        float matrixScale = Mathf.Min(Screen.width / VirtualWidth, Screen.height / VirtualHeight);            
        
        float matrixWidth = Screen.width - VirtualWidth * matrixScale;
        float matrixHeight = 0;    
        
        GUI.matrix = Matrix4x4.TRS(new Vector3(matrixWidth, matrixHeight, 0), Quaternion.identity, new Vector3(matrixScale, matrixScale, 1));
    }

    /// Sets up GUI matrix.
    public static void SetMatrix(MenuAlignment position)
    {
        if (position == MenuAlignment.MiddleLeft)
        {
            SetLeftMatrix();
        }
        else if(position == MenuAlignment.MiddleCenter)
        {
            SetCenterMatrix();
        }
		else if(position == MenuAlignment.MiddleRight)
		{
			SetRightMatrix();
		}
		else if(position == MenuAlignment.TopRight)
		{
			SetTopRightMatrix();
		}
    }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Screens are gathered here. Calling Activate before Start finds no screen and logs an
        // error.
        MenuScreens = GetComponentsInChildren<MenuScreen>();
    }

    void Update()
    {
        
    }

    private void OnGUI()
    {
        // ActiveMenuScreen must be set before the first OnGUI. The garage screen draws without the
        // background.
        if (Background != null && DisplayBackground && !ActiveMenuScreen.name.Equals("Garage"))
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Background, BackgroundScaleMode);
        }
    }

    /// <summary>
    /// Shows the first screen whose name matches and hides the current one. An unknown name logs an
    /// error and leaves the current screen active.
    /// </summary>
    public void Activate(string name)
    {
        MenuScreen menu = null;

        foreach (MenuScreen current in MenuScreens)
        {
            if (current.name.Equals(name))
            {
                menu = current;
                break;
            }
        }

        if (menu == null)
        {
            Debug.LogError("No menu screen found with name " + name + ".");
            return;
        }

        if (ActiveMenuScreen != null)
        {
            ActiveMenuScreen.Hide();
        }

        ActiveMenuScreen = menu;
        ActiveMenuScreen.Show();
    }
}
