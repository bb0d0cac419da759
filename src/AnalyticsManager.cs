/*
 * Logs the popup's Voot events: one handler is subscribed to four message names on MessageBroker,
 * and it writes each published name to the log after a fixed prefix.
 */
using UnityEngine;

namespace June.Analytics
{
    public class AnalyticsManager : MonoBehaviour
    {
        public static class EventSubscribeMessages
        {
            public const string Voot_CPI_Ad_Show = "voot_cpi_ad_show";
            public const string Voot_Tv_Ad_Show = "voot_tv_ad_show";
            public const string Voot_Close_Tap = "voot_close_tap";
            public const string Voot_Install_Tap = "voot_install_tap";
        }

        /// <summary>
        /// Subscribes in Start, so only once the component starts on an active object; an event
        /// published before then is not logged.
        /// </summary>
        void Start()
        {
            MessageBroker.Subscribe(EventSubscribeMessages.Voot_CPI_Ad_Show, LogEvent);
            MessageBroker.Subscribe(EventSubscribeMessages.Voot_Tv_Ad_Show, LogEvent);
            MessageBroker.Subscribe(EventSubscribeMessages.Voot_Close_Tap, LogEvent);
            MessageBroker.Subscribe(EventSubscribeMessages.Voot_Install_Tap, LogEvent);
        }

        // Where the game hands the event to its analytics service.
        void LogEvent(string message)
        {
            Debug.Log("Analytics event: " + message);
        }
    }
}
