using Newtonsoft.Json;

namespace ElroNo.Responses
{
    /// <summary>
    /// Retrieve token reply: a token issued for the logged-in session.
    /// </summary>
    public class RetrieveTokenSuccessResponse : MaSResponse<Response<RetrieveTokenSuccessResponse.Body>>
    {
        public class Body : LoggedInResponseBody
        {
            [JsonProperty("token")]
            public string Token { get; set; }
        }
    }
}
