/*
 * Sends analytics events to every registered handler. The helper methods build a parameter
 * dictionary and funnel into Send. Send walks a copy of the handler list taken under the lock, so
 * handlers can be added while events go out. It catches each handler's exceptions separately, so
 * one failing handler does not stop the rest. Handlers are unique per concrete type. User
 * properties go to the handlers through SetUserProperty without that protection.
 */
using System;
using System.Collections.Generic;
using Zendelix.Engine.Services;

namespace Zendelix.Helper
{
    public interface IAnalyticsHandler
    {
        void TrackEvent(string name, IDictionary<string, object> parameters);
        void SetUserProperty(string name, string value);
    }

    // The analytics front: each call becomes one named event with its parameters, handed to every handler.
    public static class Analytics
    {
        /// <summary>
        /// Shared by all callers and guarded by locking on the list itself.
        /// </summary>
        private static readonly List<IAnalyticsHandler> Handlers = new List<IAnalyticsHandler>();

        public static void AddHandler(IAnalyticsHandler handler)
        {
            lock (Handlers)
            {
                // Only one handler per concrete type is kept; a second instance of the same type
                // is ignored.
                if (!Handlers.Exists(h => h.GetType() == handler.GetType()))
                {
                    Handlers.Add(handler);
                }
            }
        }

        /// <summary>
        /// Usable as an extension on any object. The sender is recorded by name: a string sender is
        /// used as-is, any other object gives its type name, and null gives null.
        /// </summary>
        public static void TrackEvent(this object sender, string name, Dictionary<string, object> parameters = null,
            Dictionary<string, object> userProperties = null)
        {
            // User properties are set before the event is sent, and their values are turned into
            // strings.
            if (userProperties != null)
            {
                foreach (var property in userProperties)
                {
                    SetUserProperty(property.Key, property.Value?.ToString());
                }
            }
            // Works on a copy, so adding "sender" never changes the caller's dictionary.
            var all = new Dictionary<string, object>(parameters ?? new Dictionary<string, object>());
            all["sender"] = sender as string ?? sender?.GetType().Name;
            Send(name, all);
        }

        public static void CustomEvent(object sender, string name, Dictionary<string, object> parameters, bool important)
        {
            // Sets "important" over any key of that name in the caller's parameters, then goes
            // through TrackEvent, which also adds "sender".
            var all = new Dictionary<string, object>(parameters ?? new Dictionary<string, object>()) { ["important"] = important };
            TrackEvent(sender, name, all);
        }

        public static void TrackException(string place, Exception ex, bool fatal = false, Dictionary<string, object> parameters = null)
        {
            // place, message and fatal replace any keys of those names in the caller's parameters;
            // a null exception gives a null message. No sender is added.
            var all = new Dictionary<string, object>(parameters ?? new Dictionary<string, object>())
            {
                ["place"] = place,
                ["message"] = ex?.Message,
                ["fatal"] = fatal
            };
            Send("exception", all);
        }

        public static void TrackView(string name)
        {
            // Screen views, game starts and game ends go straight to Send, so they carry no
            // "sender" key.
            Send("screen_view", new Dictionary<string, object> { ["screen"] = name });
        }

        public static void StartGame(string game)
        {
            Send("start_game", new Dictionary<string, object> { ["game"] = game });
        }

        public static void EndGame(string game, int score, bool completed)
        {
            Send("end_game", new Dictionary<string, object> { ["game"] = game, ["score"] = score, ["completed"] = completed });
        }

        public static void Login(object sender, string method, bool success)
        {
            TrackEvent(sender, "login", new Dictionary<string, object> { ["method"] = method, ["success"] = success });
        }

        public static void StartCheckout(object sender, Product product)
        {
            TrackEvent(sender, "begin_checkout", ProductParameters(product));
        }

        public static void Purchase(object sender, Product product, bool success)
        {
            // ProductParameters returns a new dictionary, so adding success is confined to this
            // event. A null product gives null values.
            var all = ProductParameters(product);
            all["success"] = success;
            TrackEvent(sender, "purchase", all);
        }

        public static void SetUserProperty(string name, string value)
        {
            // Unlike Send, this loop does not catch exceptions, so a throwing handler stops the
            // loop and the exception reaches the caller.
            foreach (var handler in Snapshot())
            {
                handler.SetUserProperty(name, value);
            }
        }

        private static Dictionary<string, object> ProductParameters(Product product)
        {
            return new Dictionary<string, object>
            {
                ["item_id"] = product?.Id,
                ["price"] = product?.Price,
                ["currency"] = product?.CurrencyCode
            };
        }

        private static void Send(string name, IDictionary<string, object> parameters)
        {
            foreach (var handler in Snapshot())
            {
                try
                {
                    // The same dictionary instance is passed to every handler in turn.
                    handler.TrackEvent(name, parameters);
                }
                catch (Exception ex)
                {
                    Services.Logger.Error("Analytics " + handler.GetType().Name, ex);
                }
            }
        }

        private static IAnalyticsHandler[] Snapshot()
        {
            lock (Handlers)
            {
                // The copy is taken under the lock and iterated outside it, so handler calls never
                // hold the lock.
                return Handlers.ToArray();
            }
        }
    }
}
