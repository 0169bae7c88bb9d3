/*
 * Maps a token-retrieval success response onto a RetrieveTokenResult: the base session handler
 * processes the response first, then the token is copied from the response body.
 */
using ElroNo.Responses;
using Newtonsoft.Json;

namespace ElroNo.Workers
{
    public class RetrieveTokenResult : SessionResult 
	{
        public string Token { get; internal set; }	
    }

    public class RetrieveTokenResponseHandler : SessionResponseHandler<RetrieveTokenSuccessResponse, RetrieveTokenSuccessResponse.Body, RetrieveTokenResult>
    {
        public override void ProcessResponse(RetrieveTokenSuccessResponse response, RetrieveTokenResult result)
        {
            base.ProcessResponse(response, result);

            // A null response or result skips the copy, leaving Token null.
            if (response != null && result != null)
            {
                result.Token = response.Response.Body.Token;
            }
        }
    }
}
