// Stand-in for the Etcetera plug-in's native dialogs: prints what the device would show.
using UnityEngine;

public static class Etcetera
{
    public static void ShowAlert(string title, string message, string button)
    {
        Debug.Log("Alert: " + title + ": " + message + " [" + button + "]");
    }

    public static void ShowWebView(string url)
    {
        Debug.Log("Web view: " + url);
    }
}
