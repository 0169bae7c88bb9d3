// Stand-in backend: the push service's POST "mas" path, which takes the push library's MasRequest
// ({ method, acl, appState, params: { pushToken, preferences } }) and answers { success }.
// Preferences are kept in memory per push token for the server's life.
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class PreferencesRoutes : IRoutes
    {
        readonly ConcurrentDictionary<string, JObject> preferencesByToken = new ConcurrentDictionary<string, JObject>();

        public void Register(StubServer server)
        {
            server.Map("POST", "mas", Mas);
        }

        /// <summary>
        /// setPreferences merges the given keys into the token's stored preferences (an update that
        /// sends only pushEnabled keeps the others); getPreferences gives them back. A request without
        /// a push token, or of another method, is refused with success false.
        /// </summary>
        StubResponse Mas(StubRequest request)
        {
            var json = request.Json;
            var pushToken = (string)json["params"]?["pushToken"];
            if (string.IsNullOrEmpty(pushToken)) { return StubResponse.Json(new { success = false, error = "no push token" }); }

            switch ((string)json["method"])
            {
                case "setPreferences":
                    var stored = preferencesByToken.GetOrAdd(pushToken, _ => new JObject());
                    lock (stored)
                    {
                        stored.Merge(json["params"]["preferences"] as JObject ?? new JObject());
                    }
                    return StubResponse.Json(new { success = true });
                case "getPreferences":
                    return preferencesByToken.TryGetValue(pushToken, out var preferences)
                        ? StubResponse.Json(new JObject { ["success"] = true, ["preferences"] = preferences })
                        : StubResponse.Json(new { success = false, error = "unknown push token" });
                default:
                    return StubResponse.Json(new { success = false, error = "unknown method" });
            }
        }
    }
}
