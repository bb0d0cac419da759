/*
 * Shows a popup that grants coins, either for opening a video link or, when the partner app is
 * absent and link opens are used up, through a download screen. Start saves the character's
 * position and wires the four buttons. OnEnable closes the popup at once when offline, when
 * VootAdShowCount is spent, or when the app is installed and iVootURLCount is spent. Video rewards
 * arrive one second after the web view opens, and download-screen rewards after a six-second
 * timer. Every path that deactivates the popup first passes true to the callback, if one is set.
 */
using UnityEngine;
using June;
using June.Analytics;
using System;

public class FreeCoinVootAdPopupScript : MonoBehaviour
{
    public CoinsHudScript m_CoinsHud;
    public GameObject m_WatchButton;
    public GameObject m_CloseButton,m_Voot_CPI_Ad_Screen,m_VootCPICloseButton,m_DownloadButton,m_BheemChar,m_MGVootLogo;
    public Spine.Unity.SkeletonAnimation m_BheemSpine;
    /// <summary>
    /// Coin amount granted by both reward paths, ClosedThatScreen and StartVootTimer; each credits
    /// the profile and animates the HUD.
    /// </summary>
    private static int REWARS_COINS = 100;
    /// <summary>
    /// Reset to false when the download screen opens and set true only by StartVootTimer, so
    /// VootCPICloseButtonTap can tell whether six seconds passed.
    /// </summary>
    public bool isWatchVootAdSuccessFull = false;
    /// <summary>
    /// Set through SetCallBack and may be null, so every call site checks it first.
    /// </summary>
    private Action<bool> _Callback;
    /// <summary>
    /// Saved once so each download-screen opening offsets from the original spot instead of
    /// compounding earlier offsets.
    /// </summary>
    private Vector3 m_BheemCharPosition;

    // Use this for initialization
    void Start()
    {
        m_BheemCharPosition = m_BheemChar.transform.localPosition;
        UIEventListener.Get(m_WatchButton).onClick += WatchButtonTap;
        UIEventListener.Get(m_CloseButton).onClick += CloseButtonTap;
        UIEventListener.Get(m_DownloadButton).onClick += DownloadButtonTap;
        UIEventListener.Get(m_VootCPICloseButton).onClick += VootCPICloseButtonTap;
    }

    /// <summary>
    /// OnEnable runs as soon as the object is activated, so this must be called before activation
    /// for OnEnable's early close to reach the callback.
    /// </summary>
    public void SetCallBack(Action<bool> callback)
    {
        this._Callback = callback;
    }


    void OnEnable()
    {
        // Offline, or no shows left: close immediately, reporting true.
        if(Application.internetReachability == NetworkReachability.NotReachable || Settings.VootAdShowCount <= 0)
        {
            if (_Callback != null)
            {
                _Callback(true);
            }
            gameObject.SetActive(false);
            return;
        }

        // With the app installed, the popup stays only while link opens remain; otherwise it
        // closes as above.
        if(Util.CheckIfAndroidAppIsInstalled(GameConfig.Voot_BundleIdentifier))
        {
            if(Settings.iVootURLCount <= 0)
            {
                if (_Callback != null)
                {
                    _Callback(true);
                }
                gameObject.SetActive(false);
            }
        }
    }


    void Update()
    {

    }

    void CloseButtonTap(GameObject go)
    {
        if (_Callback != null)
        {
            _Callback(true);
        }
        gameObject.SetActive(false);
       
    }

    void WatchButtonTap(GameObject go)
    {
        if (!Util.CheckIfAndroidAppIsInstalled(GameConfig.Voot_BundleIdentifier))
        {
            // Budget for link opens when the app is absent. Offline, the counter is kept because
            // OpenVootVideoURL will only show an alert.
            if(Settings.iVootURLCount > 0) {
               
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    Settings.iVootURLCount--;
                }
                OpenVootVideoURL();
            }
            else
            {
                // Link budget exhausted: switch to the download screen instead of the video.
                MessageBroker.Publish("//home/voot_native_ad_show");
                MessageBroker.Publish(AnalyticsManager.EventSubscribeMessages.Voot_CPI_Ad_Show);
                m_Voot_CPI_Ad_Screen.SetActive(true);
                PlayVootCPIAdAnimation();
            }
        }
        else
        {
            // Installed app opens the link regardless of iVootURLCount, which OnEnable already
            // checked.
            OpenVootVideoURL();
        }
    }

    void OpenVootVideoURL()
    {
        // Returns before VootAdShowCount is decremented, so a failed attempt spends no show.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Etcetera.ShowAlert("No Internet", "Please check the internet connection and try again.", "Ok");
            return;
        }
        // Once this reaches 0, the next OnEnable closes the popup without showing it.
        Settings.VootAdShowCount--;
        MessageBroker.Publish("//home/voot_video_show");
        MessageBroker.Publish(AnalyticsManager.EventSubscribeMessages.Voot_Tv_Ad_Show);
        Etcetera.ShowWebView(GameConfig.VOOT_VIDEO_URL);
        PlayerProfile.VootViews++;
        // Invoke looks the method up by name, so renaming ClosedThatScreen breaks the reward
        // silently.
        Invoke("ClosedThatScreen",1f);
    }

    void ClosedThatScreen()
    {
        CancelInvoke("ClosedThatScreen");
        PlayerProfile.UpdateCoinsOnly(REWARS_COINS);

        if (m_CoinsHud)
        {
            m_CoinsHud.AddCurrencyWithAnimation(REWARS_COINS);
        }
        Etcetera.ShowAlert("Coins", "You got " + REWARS_COINS + " coins!", "Awesome");

        if (_Callback != null)
        {
            _Callback(true);
        }

        gameObject.SetActive(false);
    }

    void PlayVootCPIAdAnimation()
    {
        isWatchVootAdSuccessFull = false;
        // Reward arrives after six seconds unless VootCPICloseButtonTap cancels the timer first.
        Invoke("StartVootTimer", 6f);
        PlayTweenPosition(m_MGVootLogo.GetComponents<TweenPosition>());
        PlayTweenPosition(m_DownloadButton.GetComponents<TweenPosition>());
        m_BheemSpine.state.SetAnimation(0, "Android", false);
        // Scales and shifts the character by how far the screen aspect falls from 1.775. On
        // 1024×768, aspect 1.333, diff 0.442, min_diff 0.1325, so x drops 3.98, y rises 3.98 and
        // scale becomes 1.30. On 16:9, min_diff is nearly 0 and scale stays about 1.5.
        var ar = 1.775f;
        var aspect = (float)Screen.width / Screen.height;
        var diff = ar - aspect;
        var min_diff = diff * 0.3f;
        m_BheemChar.transform.localPosition = new Vector3(m_BheemCharPosition.x - (30f * min_diff), m_BheemCharPosition.y + (30f * min_diff), m_BheemCharPosition.z);
        m_BheemChar.transform.localScale = new Vector3(1.5f - (1.5f * min_diff), 1.5f - (1.5f * min_diff), 1f);

    }

    private void VootCPICloseButtonTap(GameObject go)
    {
        MessageBroker.Publish("//home/voot_close_tap");
        MessageBroker.Publish(AnalyticsManager.EventSubscribeMessages.Voot_Close_Tap);
        // GetComponent returns only the first TweenPosition; CleanMoreGamesContainerAnimation
        // below resets all of them.
        var download_component = m_DownloadButton.GetComponent<TweenPosition>();
        download_component.enabled = true;
        download_component.ResetToBeginning();
        m_Voot_CPI_Ad_Screen.SetActive(false);
        CleanMoreGamesContainerAnimation();
        // Cancelled before the check, so closing within six seconds forfeits the reward and leaves
        // the popup open.
        CancelInvoke("StartVootTimer");
        if (!isWatchVootAdSuccessFull)
        {
            Etcetera.ShowAlert(ScriptLocalization.Get("Coins"), ScriptLocalization.Get("You need to watch the entire video to get your reward."), "OK");
            return;
        }
        if (_Callback != null)
        {
            _Callback(true);
        }
        gameObject.SetActive(false);
    }

    void DownloadButtonTap(GameObject go)
    {
        MessageBroker.Publish("//home/voot_install_tap");
        MessageBroker.Publish(AnalyticsManager.EventSubscribeMessages.Voot_Install_Tap);
        // A download tap also spends one show, like a successful link open.
        Settings.VootAdShowCount--;
        Application.OpenURL(GameConfig.VOOT_INSTALL_URL);
        m_Voot_CPI_Ad_Screen.SetActive(false);
        if (_Callback != null)
        {
            _Callback(true);
        }
        gameObject.SetActive(false);
    }

    void PlayTweenPosition(TweenPosition[] tweens)
    {
        foreach (var tween in tweens) tween.PlayForward();
    }

    void PlayTweenScale(TweenScale[] tweens)
    {
        foreach (var tween in tweens) tween.PlayForward();
    }

    void ResetTweenPosition(TweenPosition[] tweens)
    {
        foreach (var tween in tweens) tween.ResetToBeginning();
    }

    void ResetTweenScale(TweenScale[] tweens)
    {
        foreach (var tween in tweens) tween.ResetToBeginning();
    }

    void CleanMoreGamesContainerAnimation()
    {
        ResetTweenPosition(m_MGVootLogo.GetComponents<TweenPosition>());
        ResetTweenPosition(m_DownloadButton.GetComponents<TweenPosition>());
        // Rebuilding and clearing the skeleton lets the next opening restart the "Android"
        // animation from its first frame.
        m_BheemSpine.Initialize(true);
        m_BheemSpine.ClearState();
    }

    void StartVootTimer()
    {
        // Guards against a second pending call granting the reward twice.
        CancelInvoke("StartVootTimer");
        isWatchVootAdSuccessFull = true;
        PlayerProfile.UpdateCoinsOnly(REWARS_COINS);

        if (m_CoinsHud)
        {
            m_CoinsHud.AddCurrencyWithAnimation(REWARS_COINS);
        }
        Etcetera.ShowAlert("Coins", "You got " + REWARS_COINS + " coins!", "Awesome");
    }

}
