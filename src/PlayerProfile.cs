/*
 * Keeps the coin total and the Voot view count as PlayerPrefs integers, each 0 when never set;
 * UpdateCoinsOnly adds its amount to the stored total.
 */
using UnityEngine;

public static class PlayerProfile
{
    public static int Coins
    {
        get { return PlayerPrefs.GetInt("Coins", 0); }
        set { PlayerPrefs.SetInt("Coins", value); }
    }

    public static int VootViews
    {
        get { return PlayerPrefs.GetInt("VootViews", 0); }
        set { PlayerPrefs.SetInt("VootViews", value); }
    }

    public static void UpdateCoinsOnly(int coins)
    {
        Coins += coins;
    }
}
