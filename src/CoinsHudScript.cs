/*
 * Keeps the HUD's own coin figure: it is reloaded from PlayerProfile on each enable and raised by
 * each reward, and each reward also replays every scale tween from its start.
 */
using UnityEngine;

public class CoinsHudScript : MonoBehaviour
{
    // The coins that the HUD shows.
    public int m_Coins;

    void OnEnable()
    {
        m_Coins = PlayerProfile.Coins;
    }

    public void AddCurrencyWithAnimation(int amount)
    {
        m_Coins += amount;
        foreach (var tween in gameObject.GetComponents<TweenScale>())
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }
}
