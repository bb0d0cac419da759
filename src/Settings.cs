using UnityEngine;

public static class Settings
{
    // How many more times the Voot ad may be offered.
    public static int VootAdShowCount
    {
        get { return PlayerPrefs.GetInt("VootAdShowCount", 3); }
        set { PlayerPrefs.SetInt("VootAdShowCount", value); }
    }

    // How many more times the Voot video link may be opened while the Voot app is not installed.
    public static int iVootURLCount
    {
        get { return PlayerPrefs.GetInt("iVootURLCount", 2); }
        set { PlayerPrefs.SetInt("iVootURLCount", value); }
    }
}
