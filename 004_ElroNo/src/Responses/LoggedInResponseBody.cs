using Newtonsoft.Json;

namespace ElroNo.Responses
{
    /// <summary>
    /// Base of every reply body that carries the session, sent as "session".
    /// </summary>
    public class LoggedInResponseBody
    {
        [JsonProperty("session")]
        public string Session { get; set; }
    }
}
