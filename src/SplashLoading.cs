/*
 * Waits Delay seconds in a coroutine, then loads SceneToLoad.
 */
using UnityEngine;
using System.Collections;

public class SplashLoading : MonoBehaviour
{
    public float Delay;
    public GUIStyle Style;
    public Rect Rect;
    public string SceneToLoad;

    private AsyncOperation loadingOperation;

    void Start()
    {
        StartCoroutine(Loading());
    }

    void Update()
    {
        
    }

    void OnGUI()
    {
        Menu.SetCenterMatrix();

        if (loadingOperation != null)
        {
            // Drawn only when an operation exists; progress 0.42 shows as 42%, and #00 pads 0.05
            // to 05%.
            GUI.Label(Rect, "Loading: " + (loadingOperation.progress * 100.0f).ToString("#00") + "%", Style);
        }
    }

    IEnumerator Loading()
    {
        yield return new WaitForSeconds(Delay);
        Application.LoadLevel(SceneToLoad);
    }
}
