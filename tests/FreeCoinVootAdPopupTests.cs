/*
 * Checks the popup end to end through Program: each test sets the counters, runs commands, then
 * inspects the printed text, the PlayerPrefs counters and the scene objects. xUnit creates one
 * instance per test, so the field initializers build a fresh scene and read the coin total before
 * the constructor captures the console. PlayerPrefs, Time, MessageBroker and the installed
 * packages are static and carry over between tests, so coins are compared with the total read at
 * the start.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Events = June.Analytics.AnalyticsManager.EventSubscribeMessages;

// What the popup does, driven through the example's scene and commands.
public class FreeCoinVootAdPopupTests
{
    private StringWriter m_Output = new StringWriter();
    private FreeCoinVootAdPopupScript m_Popup = Program.BuildScene();
    private int m_Coins = PlayerProfile.Coins;

    public FreeCoinVootAdPopupTests()
    {
        Console.SetOut(m_Output);
        // Three more ad offers and one video link make the baseline that the tests count down
        // from.
        Settings.VootAdShowCount = 3;
        Settings.iVootURLCount = 1;
        // Reset here because an earlier test may have left the device offline or the app
        // installed.
        Run("online yes", "installed no");
    }

    private string Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Run(command);
        }
        // The text is everything printed since construction, not only these commands.
        return m_Output.ToString();
    }

    private void AssertClosedWithCallback()
    {
        Assert.False(m_Popup.gameObject.activeSelf);
        Assert.Contains("callback: True", m_Output.ToString());
    }

    /// <summary>
    /// The rows imply this rule: the offer stays only when online, with ad shows left, and either
    /// the app not installed (install ad) or a link left; "installed yes" with no links closes it.
    /// </summary>
    [Theory]
    [InlineData("online yes", 3, 0, true)]
    [InlineData("installed yes", 3, 1, true)]
    [InlineData("online no", 3, 1, false)]
    [InlineData("online yes", 0, 1, false)]
    [InlineData("installed yes", 3, 0, false)]
    public void OfferStaysOnlyWhileItCanBeWatched(string command, int adShows, int links, bool stays)
    {
        Settings.VootAdShowCount = adShows;
        Settings.iVootURLCount = links;
        var output = Run(command, "show");
        Assert.Equal(stays, m_Popup.gameObject.activeSelf);
        Assert.Equal(stays, !output.Contains("callback: True"));
    }

    /// <summary>
    /// When the app is not installed the one link is used (1 to 0); when it is installed the link
    /// count stays at 1. Ad shows drop from 3 to 2 either way.
    /// </summary>
    [Theory]
    [InlineData("installed no", 0)]
    [InlineData("installed yes", 1)]
    public void WatchOpensTheVideoAndRewardsASecondLater(string command, int linksLeft)
    {
        var output = Run(command, "show", "tap watch");
        Assert.Contains("Web view: " + GameConfig.VOOT_VIDEO_URL, output);
        Assert.Equal(2, Settings.VootAdShowCount);
        Assert.Equal(linksLeft, Settings.iVootURLCount);
        Assert.Equal(m_Coins, PlayerProfile.Coins);
        Assert.Contains("You got 100 coins!", Run("wait 1"));
        Assert.Equal(m_Coins + 100, PlayerProfile.Coins);
        Assert.Equal(m_Coins + 100, m_Popup.m_CoinsHud.m_Coins);
        AssertClosedWithCallback();
    }

    [Fact]
    public void WatchOfflineAlertsAndGivesNothing()
    {
        // Going offline after "show" lets the watch tap through, which is expected to alert and
        // leave every counter unchanged.
        Assert.Contains("No Internet", Run("show", "online no", "tap watch", "wait 1"));
        Assert.Equal(3, Settings.VootAdShowCount);
        Assert.Equal(1, Settings.iVootURLCount);
        Assert.Equal(m_Coins, PlayerProfile.Coins);
    }

    [Fact]
    public void InstallAdPlaysAndRewardsAfterSixSeconds()
    {
        // With no link left and the app not installed, watching is expected to show the install ad
        // instead of the video.
        Settings.iVootURLCount = 0;
        Run("show", "tap watch", "wait 5");
        Assert.True(m_Popup.m_Voot_CPI_Ad_Screen.activeSelf);
        Assert.Equal(new Vector3(0f, 200f, 0f), m_Popup.m_MGVootLogo.transform.localPosition);
        Assert.Equal(new Vector3(0f, -200f, 0f), m_Popup.m_DownloadButton.transform.localPosition);
        Assert.Equal("Android", m_Popup.m_BheemSpine.state.m_Tracks[0]);
        Assert.Equal(m_Coins, PlayerProfile.Coins);
        Assert.Contains("You got 100 coins!", Run("wait 1"));
        Assert.Equal(m_Coins + 100, PlayerProfile.Coins);
    }

    [Fact]
    public void InstallAdPlacesTheCharacterTheSameEachTime()
    {
        Settings.iVootURLCount = 0;
        Run("show", "tap watch");
        var position = m_Popup.m_BheemChar.transform.localPosition;
        // The second opening is expected to put the character where the first one did.
        Run("tap cpiclose", "tap watch");
        Assert.Equal(position, m_Popup.m_BheemChar.transform.localPosition);
    }

    [Theory]
    [InlineData("wait 5", false)]
    [InlineData("wait 6", true)]
    public void ClosingTheInstallAdClosesThePopupOnlyAfterTheReward(string wait, bool rewarded)
    {
        Settings.iVootURLCount = 0;
        // Closing at 5 seconds comes before the 6-second reward, and closing at 6 comes after it;
        // the final wait checks that no reward arrives late. In both cases the logo and animation
        // tracks are expected to reset.
        var output = Run("show", "tap watch", wait, "tap cpiclose", "wait 1");
        Assert.False(m_Popup.m_Voot_CPI_Ad_Screen.activeSelf);
        Assert.Equal(new Vector3(), m_Popup.m_MGVootLogo.transform.localPosition);
        Assert.Empty(m_Popup.m_BheemSpine.state.m_Tracks);
        Assert.Equal(rewarded ? m_Coins + 100 : m_Coins, PlayerProfile.Coins);
        Assert.Equal(!rewarded, output.Contains("You need to watch the entire video"));
        Assert.Equal(rewarded, output.Contains("callback: True"));
        Assert.Equal(!rewarded, m_Popup.gameObject.activeSelf);
    }

    [Fact]
    public void DownloadOpensTheInstallAddressAndCloses()
    {
        Settings.iVootURLCount = 0;
        Assert.Contains("Opening URL: " + GameConfig.VOOT_INSTALL_URL, Run("show", "tap watch", "tap download"));
        Assert.Equal(2, Settings.VootAdShowCount);
        Assert.False(m_Popup.m_Voot_CPI_Ad_Screen.activeSelf);
        AssertClosedWithCallback();
    }

    [Fact]
    public void CloseCallsBackAndCloses()
    {
        Run("show", "tap close");
        AssertClosedWithCallback();
    }

    [Fact]
    public void VootEventsReachTheAnalyticsLog()
    {
        // The first watch uses the only link and plays the video, so the second one shows the
        // install ad, where cpiclose, another watch and download produce the remaining events.
        var output = Run("show", "tap watch", "wait 1", "show", "tap watch", "tap cpiclose", "tap watch", "tap download");
        foreach (var message in new[] { Events.Voot_Tv_Ad_Show, Events.Voot_CPI_Ad_Show, Events.Voot_Close_Tap, Events.Voot_Install_Tap })
        {
            Assert.Contains("Analytics event: " + message, output);
        }
    }
}
