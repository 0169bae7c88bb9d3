/*
 * Builds a session-only logged-in body for any method name, plus one extra entry keyed by that
 * name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElroNo.Requests
{
    internal class GenericLoggedInRequestBody : LoggedInRequestBody
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalData = new Dictionary<string, JToken>();

        public GenericLoggedInRequestBody(string method, string session) : base(session)
        {
            Method = method;
            // For "logout" the entry is "logout" mapped to an empty string.
            AdditionalData.Add(method, "");
        }
    }
}
