/*
 * Builds the "login" body, nesting the username and password under a "login" object as user and
 * password.
 */
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    class LoginRequestBody : MasRequestBody
    {
        /// <summary>
        /// Internal, yet still serialized because Json.NET includes non-public members that carry
        /// JsonProperty.
        /// </summary>
        [JsonProperty("login")]
        internal LoginCredentials Credentials { get; set; }
        public LoginRequestBody(string username, string password) : base()
        {
            this.Method = "login";
            Credentials = new LoginCredentials
            {
                Username = username,
                Password = password,
            };
        }
        internal class LoginCredentials
        {
            [JsonProperty("returnLastLoginInUTC")]
            public const string LastLoginInUTC = "true";
            [JsonProperty("user")]
            public string Username { get; set; }
            [JsonProperty("password")]
            public string Password { get; set; }
        }
    }
}
