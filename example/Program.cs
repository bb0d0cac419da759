// Does the engine's part for the popup: builds what its scene holds, then reads commands, one a line,
// that show it, tap its buttons, let time pass and set the network and the device.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using June.Analytics;

public static class Program
{
    /// <summary>
    /// Set by BuildScene, which must run before any command; Run and Tap read it.
    /// </summary>
    private static FreeCoinVootAdPopupScript s_Popup;
    /// <summary>
    /// Tap names mapped to their buttons; a name missing here is rejected before Tap is reached.
    /// </summary>
    private static Dictionary<string, GameObject> s_Buttons;

    public static void Main()
    {
        BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line);
        }
    }

    public static FreeCoinVootAdPopupScript BuildScene()
    {
        // The object is active, so this component's Start runs inside AddComponent and its broker
        // subscriptions exist before any popup event; MessageBroker is static, so each BuildScene
        // call adds another set.
        new GameObject().AddComponent<AnalyticsManager>();
        var hud = new GameObject();
        hud.AddComponent<TweenScale>().from = new Vector3(1.2f, 1.2f, 1f);
        var popupObject = new GameObject();
        // Deactivated first so the popup script gets no OnEnable or Start until "show", by which
        // time all its fields are set.
        popupObject.SetActive(false);
        s_Popup = popupObject.AddComponent<FreeCoinVootAdPopupScript>();
        // The HUD object is active, so its OnEnable copies the current PlayerProfile.Coins at
        // once.
        s_Popup.m_CoinsHud = hud.AddComponent<CoinsHudScript>();
        s_Popup.m_WatchButton = new GameObject();
        s_Popup.m_CloseButton = new GameObject();
        s_Popup.m_Voot_CPI_Ad_Screen = new GameObject();
        s_Popup.m_Voot_CPI_Ad_Screen.SetActive(false);
        s_Popup.m_VootCPICloseButton = new GameObject();
        s_Popup.m_DownloadButton = new GameObject();
        // Tests expect the download button at y -200 and the logo at y 200 after the install ad
        // plays.
        s_Popup.m_DownloadButton.AddComponent<TweenPosition>().to = new Vector3(0f, -200f, 0f);
        s_Popup.m_MGVootLogo = new GameObject();
        s_Popup.m_MGVootLogo.AddComponent<TweenPosition>().to = new Vector3(0f, 200f, 0f);
        s_Popup.m_BheemChar = new GameObject();
        s_Popup.m_BheemSpine = s_Popup.m_BheemChar.AddComponent<Spine.Unity.SkeletonAnimation>();
        // Tests take the printed "callback: True" as the popup closing through its callback.
        s_Popup.SetCallBack(result => Console.WriteLine("callback: " + result));
        s_Buttons = new Dictionary<string, GameObject>
        {
            { "watch", s_Popup.m_WatchButton },
            { "close", s_Popup.m_CloseButton },
            { "download", s_Popup.m_DownloadButton },
            { "cpiclose", s_Popup.m_VootCPICloseButton }
        };
        return s_Popup;
    }

    public static void Run(string line)
    {
        var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        var command = words.Length > 0 ? words[0] : "";
        // An argument exists only with exactly two words, so "tap watch now" is rejected.
        var argument = words.Length == 2 ? words[1] : null;
        float seconds;
        if (command == "show" && words.Length == 1)
        {
            s_Popup.gameObject.SetActive(true);
        }
        else if (command == "tap" && argument != null && s_Buttons.ContainsKey(argument))
        {
            Tap(argument);
        }
        else if (command == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0f)
        {
            // A missing argument fails TryParse, the invariant culture reads "0.5" the same
            // everywhere, and negative values are rejected.
            Time.Pass(seconds);
        }
        else if (command == "online" && (argument == "yes" || argument == "no"))
        {
            Application.internetReachability = argument == "yes" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        }
        else if (command == "installed" && argument == "yes")
        {
            // The stub Android bridge consults this set, so Util.CheckIfAndroidAppIsInstalled then
            // returns true; repeats change nothing.
            AndroidJavaObject.InstalledPackages.Add(GameConfig.Voot_BundleIdentifier);
        }
        else if (command == "installed" && argument == "no")
        {
            AndroidJavaObject.InstalledPackages.Remove(GameConfig.Voot_BundleIdentifier);
        }
        else
        {
            Console.WriteLine("unknown command or argument: " + line);
        }
        var installAdShown = s_Popup.m_Voot_CPI_Ad_Screen.activeSelf;
        Console.WriteLine("popup: " + (s_Popup.gameObject.activeSelf ? "shown" : "hidden") + ", install ad: " + (installAdShown ? "shown" : "hidden")
            + ", coins: " + PlayerProfile.Coins + ", hud: " + s_Popup.m_CoinsHud.m_Coins + ", views: " + PlayerProfile.VootViews
            + ", ad shows left: " + Settings.VootAdShowCount + ", links left: " + Settings.iVootURLCount);
    }

    // The download and cpiclose buttons are on the install ad, which covers the others.
    private static void Tap(string name)
    {
        // A button is reachable only while the popup is active and the install ad's visibility
        // matches its layer: "tap watch" while the ad shows prints "watch is not on screen".
        var onInstallAd = name == "download" || name == "cpiclose";
        if (s_Popup.gameObject.activeSelf && s_Popup.m_Voot_CPI_Ad_Screen.activeSelf == onInstallAd)
        {
            s_Buttons[name].SendMessage("OnClick");
        }
        else
        {
            Console.WriteLine(name + " is not on screen");
        }
    }
}
