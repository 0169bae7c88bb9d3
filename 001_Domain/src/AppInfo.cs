/*
 * Describes the app's name, version and build, with JsonProperty fixing their lowercase JSON keys.
 */
using Newtonsoft.Json;

namespace Domain
{
    public class AppInfo
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("build")]
        public string Build { get; set; }
    }
}
