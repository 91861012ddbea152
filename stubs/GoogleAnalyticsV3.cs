// Stand-in for the Google Analytics component: it keeps and prints the events it is sent.
using UnityEngine;
using System.Collections.Generic;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public List<string> Events = new List<string>();

    public void LogEvent(string action, string label, float value)
    {
        string text = action + (label == null ? "" : " [" + label + "]") + " = " + value;
        Events.Add(text);
        Debug.Log("analytics: " + text);
    }
}
