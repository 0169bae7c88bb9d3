/*
 * Checks whether a latitude and longitude fall in a region the service allows. The factory builds
 * the location request, and BaseWorker posts it and fills the common result fields. Only when the
 * reply succeeded does the nested handler copy the body's Allowed flag and Region. On failure they
 * stay false and null.
 */
using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class GeolocationCheckResult : BaseResult
    {
        public bool Allowed { get; internal set; }
        public string Region { get; internal set; }
    }

    /// <summary>
    /// TResponse only has to be a LocationSuccessResponse, because the handler reads nothing but
    /// its Body.
    /// </summary>
    internal class GeolocationWorker<TResponse> : BaseWorker<GeolocationCheckResult, TResponse> where TResponse : LocationSuccessResponse
    {
        public GeolocationWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {
        }

        public async Task<GeolocationCheckResult> PerformGeolocationCheck(double latitude, double longitude)
        {
            return await Send(RequestFactory.MakeLocationRequest(latitude, longitude), new GeolocationResponseHandler());
        }

        public class GeolocationResponseHandler : IResponseHandler<TResponse, GeolocationCheckResult>
        {
            public void ProcessResponse(TResponse response, GeolocationCheckResult result)
            {
                result.Allowed = response.Response.Body.Allowed;
                result.Region = response.Response.Body.Region;
            }
        }
    }
}
