/*
 * Registers a user from RegistrationData: the factory builds the request, BaseWorker posts it, and
 * on success SessionResponseHandler puts the session the reply carries into the
 * RegistrationResult, so the caller gets a session back with the registration.
 */
using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class RegistrationResult : SessionResult
    {
    }

    internal class RegistrationWorker : BaseWorker<RegistrationResult, MaSResponse<Response<LoggedInResponseBody>>>
    {
        public RegistrationWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {
        }

        public async Task<RegistrationResult> AttemptRegistration(RegistrationData data)
        {
            return await Send(RequestFactory.MakeRegistrationRequest(data), new SessionResponseHandler<MaSResponse<Response<LoggedInResponseBody>>, LoggedInResponseBody, RegistrationResult>());
        }
    }
}
