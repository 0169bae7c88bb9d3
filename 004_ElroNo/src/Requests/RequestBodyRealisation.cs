/*
 * Defines the common body that every request shares: type, version, method, language and an
 * optional header with client auth and app state. It also has an extension-data dictionary whose
 * entries are written as extra top-level keys of the body.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ElroNo.Requests
{
    public class MasRequestBody
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("method")]
        public string Method { get; set; }

        [JsonProperty("lang")]
        public string Lang { get; set; }

        [JsonProperty("header")]
        public MasRequestHeader Header { get; set; }

        [JsonExtensionData]
        public Dictionary<string, object> Extras { get; set; }

        /// <summary>
        /// With no extras the dictionary stays null and adds nothing.
        /// </summary>
        public MasRequestBody(Dictionary<string, object> extras = null)
        {
            Extras = extras;
        }
    }

    public class MasRequestHeader
    {
        [JsonProperty("auth")]
        public HeaderAuth Auth { get; set; }

        [JsonProperty("appState")]
        public AppState AppState { get; set; }

        public class HeaderAuth
        {
            [JsonProperty("mcloudId")]
            public string ClientId { get; set; }
        }
    }
}
