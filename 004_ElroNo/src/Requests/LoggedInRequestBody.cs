/*
 * Base for bodies that need a session, adding the session string under the "session" key.
 */
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    public class LoggedInRequestBody : MasRequestBody, ISessionRequest
    {
        [JsonProperty("session")]
        public string Session { get; set; }

        public LoggedInRequestBody(string session) : base()
        {
            this.Session = session;
        }
    }
}
