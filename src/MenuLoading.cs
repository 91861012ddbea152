/*
 * Keeps one loader instance, which records a game start in analytics and then loads SceneToLoad.
 */
using UnityEngine;

public class MenuLoading : MonoBehaviour
{
    public static MenuLoading Instance;

    public string SceneToLoad;
    
    private AsyncOperation loadingOperation;

    private void Awake()
    {
        // A later copy destroys its own game object, so the first instance is kept.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    
    private void Start()
    {
    }

    public void Load()
    {
		AnalyticsManager.Instance.OnGameStart();
        Application.LoadLevel(SceneToLoad);
    }
}
