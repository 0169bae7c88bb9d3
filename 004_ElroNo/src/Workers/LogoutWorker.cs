/*
 * Logs a given session out by the same path as login: the factory builds the logout request,
 * BaseWorker posts it, and on success the reply body's session goes into the LogoutResult.
 */
using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class LogoutResult : SessionResult
    {
    }

    internal class LogoutWorker : BaseWorker<LogoutResult, MaSResponse<Response<LoggedInResponseBody>>>
    {
        public LogoutWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {
        }

        public async Task<LogoutResult> PerformLogout(string session)
        {
            return await Send(RequestFactory.MakeLogoutRequest(session), new SessionResponseHandler<MaSResponse<Response<LoggedInResponseBody>>, LoggedInResponseBody, LogoutResult>());
        }
    }
}
