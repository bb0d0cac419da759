/*
 * Routes messages by name: Subscribe chains each handler onto those stored for the name, so a
 * handler subscribed twice runs twice. Publish calls the chain with the name itself and does
 * nothing for an unknown name.
 */
using System;
using System.Collections.Generic;

namespace June
{
    public static class MessageBroker
    {
        private static Dictionary<string, Action<string>> _Subscribers = new Dictionary<string, Action<string>>();

        public static void Subscribe(string message, Action<string> handler)
        {
            Action<string> handlers;
            _Subscribers.TryGetValue(message, out handlers);
            _Subscribers[message] = handlers + handler;
        }

        public static void Publish(string message)
        {
            Action<string> handlers;
            if (_Subscribers.TryGetValue(message, out handlers))
            {
                handlers(message);
            }
        }
    }
}
