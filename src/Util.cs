/*
 * Reports whether an Android app is installed by asking the current activity's package manager for
 * a launch intent for the bundle id; a null intent means not installed.
 */
using UnityEngine;

public static class Util
{
    public static bool CheckIfAndroidAppIsInstalled(string bundleId)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId);
        return launchIntent != null;
    }
}
