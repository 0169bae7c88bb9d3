/*
 * Logs in with a user name and password: BaseWorker posts the login request, and on success
 * SessionResponseHandler copies the body's session into the LoginResult, which adds nothing to
 * SessionResult.
 */
using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class LoginResult : SessionResult
    {
    }

    internal class LoginWorker : BaseWorker<LoginResult, MaSResponse<Response<LoggedInResponseBody>>>
    {
        public LoginWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {
        }

        public async Task<LoginResult> AttemptLogin(string username, string password)
        {
            return await Send(RequestFactory.MakeLoginRequest(username, password), new SessionResponseHandler<MaSResponse<Response<LoggedInResponseBody>>, LoggedInResponseBody, LoginResult>());
        }
    }
}
