/*
 * Asks the service for a client id for a given ACL text. The request goes through BaseWorker,
 * which reads the reply as MCloudIDSuccessResponse only when it succeeded, and
 * MCloudIDResponseHandler then copies the body's "mcloudId" into the result. This body does not
 * derive from LoggedInResponseBody, unlike the session calls, so the result carries no session.
 */
using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Responses;
using Newtonsoft.Json;

namespace ElroNo.Workers
{
    public class MCloudIDResult : BaseResult
    {
        public string MCloudID { get; internal set; }
    }

    /// <summary>
    /// Client id reply: the id the service issued for the given ACL.
    /// </summary>
    public class MCloudIDSuccessResponse : MaSResponse<Response<MCloudIDSuccessResponse.Body>>
    {
        public class Body
        {
            [JsonProperty("mcloudId")]
            public string MCloudID { get; set; }
        }
    }

    internal class MCloudIDWorker : BaseWorker<MCloudIDResult, MCloudIDSuccessResponse>
    {
        public MCloudIDWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {
        }

        public async Task<MCloudIDResult> GetMCloudID(string acl)
        {
            return await Send(RequestFactory.MakeMCloudIDRequest(acl), new MCloudIDResponseHandler());
        }

        public class MCloudIDResponseHandler : IResponseHandler<MCloudIDSuccessResponse, MCloudIDResult>
        {
            public void ProcessResponse(MCloudIDSuccessResponse response, MCloudIDResult result)
            {
                result.MCloudID = response.Response.Body.MCloudID;
            }
        }
    }
}
