/*
 * Client that sends requests to one configured service environment and keeps a session id between
 * calls. Setting the environment, the cloud ID or the app state rebuilds the connection, the
 * request factory and a fresh session object together, so they reflect the current settings. Most
 * public calls create a worker over the current connection and request factory; named calls pass
 * the stored session id directly, and the generic request paths fill it in where the request lacks
 * one. Any session id returned in a SessionResult is copied back into the shared session, and
 * logout sends the current id and then clears it.
 */
using ElroNo.Environments;
using ElroNo.Paging;
using ElroNo.Requests;
using ElroNo.Responses;
using ElroNo.Session;
using ElroNo.Workers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElroNo
{
    public sealed class Mas : IMas
    {
        private IEnvironment _environment;
        private string _MCloudID;
        private AppState _AppState;

        public IEnvironment Environment
        {
            get
            {
                return _environment;
            }
            set
            {
                // ChangeEnvironment works from the passed value, so rebuilding before the field is
                // assigned still uses the new environment. A null value stores null but leaves the
                // previous connection, factory and session in place.
                ChangeEnvironment(value);
                _environment = value;
            }
        }

        public string MCloudID
        {
            get
            {
                return _MCloudID;
            }
            set
            {
                _MCloudID = value;
                // The ID is assigned first because ChangeEnvironment reads MCloudID into the new
                // request factory settings. The rebuild also replaces the session object, which
                // drops any stored session id.
                ChangeEnvironment(_environment);
            }
        }

        public AppState AppState
        {
            get
            {
                return _AppState;
            }
            set
            {
                _AppState = value;
                // Same rebuild as for MCloudID, so the new app state reaches the request factory,
                // and the session is replaced as well.
                ChangeEnvironment(_environment);
            }
        }
        /// <summary>
        /// Replaced on every environment rebuild, so a factory assigned here lasts only until the
        /// environment, MCloudID or AppState next changes.
        /// </summary>
        public IRequestFactory RequestFactory { get; set; }

        private IMasConnection Connection { get; set; }

        private IMasConnectionFactory ConnectionFactory { get; set; }

        private ISessionFactory SessionFactory { get; set; }

        private ISession Session { get; set; }

        public Mas(IEnvironment environment, IMasConnectionFactory connectionFactory = null, ISessionFactory sessionFactory = null)
        {
            // Both factories must be set before Environment, because its setter calls
            // ChangeEnvironment, which uses them to build the connection and the session.
            SessionFactory = sessionFactory ?? new SessionFactory();
            ConnectionFactory = connectionFactory ?? new MasConnectionFactory();
            Environment = environment;
        }

        public async Task<string> GetMCloudID(string acl)
        {
            var worker = new MCloudIDWorker(Connection, RequestFactory);
            var result = await worker.GetMCloudID(acl);

            // Storing the ID goes through the property setter, which rebuilds the connection,
            // request factory and session, so a session id held before this call is discarded.
            MCloudID = result.MCloudID;

            return MCloudID;
        }

        public async Task<GeolocationCheckResult> PerformGeolocationCheck(double latitude, double longitude)
        {
            var worker = new GeolocationWorker<LocationSuccessResponse>(Connection, RequestFactory);
            return await worker.PerformGeolocationCheck(latitude, longitude);
        }
        public async Task<LoginResult> AttemptLogin(string username, string password)
        {
            var worker = new LoginWorker(Connection, RequestFactory);
            var result = await worker.AttemptLogin(username, password);

            // When the login result carries a non-empty session, it becomes the stored id used by
            // later logged-in calls.
            return StashSession(result);
        }

        public async Task<RegistrationResult> AttemptRegistration(RegistrationData data)
        {
            var worker = new RegistrationWorker(Connection, RequestFactory);
            var result = await worker.AttemptRegistration(data);

            return StashSession(result);
        }

        public async Task<LogoutResult> PerformLogout()
        {
            var worker = new LogoutWorker(Connection, RequestFactory);
            // The session id is read here, and ClearSession runs only after the worker call
            // completes. If that call throws, the stored id is kept.
            var logoutResult = await worker.PerformLogout(Session.SessionId);

            ClearSession();

            return logoutResult;
        }

        public async Task<BalanceResult> PerformBalance()
        {
            var worker = new BalanceWorker(Connection, RequestFactory);
            var result = await worker.PerformBalance(Session.SessionId);

            return StashSession(result);
        }

        public async Task<UserDetailsResult> PerformUserDetails()
        {
            var worker = new UserDetailsWorker(Connection, RequestFactory);
            var result = await worker.PerformUserDetails(Session.SessionId);

            return StashSession(result);
        }

        public async Task<RetrieveTokenResult> PerformRetrieveToken()
        {
            // The body is built from only the method name. The stored session is filled in later
            // by the worker-taking PerformRequest overload.
            IMasRequest request = RequestFactory.MakeGenericLoggedInRequestBody(null, "retrieveToken");
            return await PerformRequest<RetrieveTokenResult, RetrieveTokenSuccessResponse>(request, new RetrieveTokenResponseHandler());
        }

        public async Task<TransactionsResult> GetTransactions(TransactionRequestDetails details = null)
        {
            var worker = new TransactionsWorker(Connection, RequestFactory);
            var result = await worker.PerformGetTransactions(Session.SessionId, details);

            return StashSession(result);
        }

        /// <summary>
        /// The overloads differ only in how the request is built: from a method name and extras, a
        /// populated body, an unpopulated BaseMasRequest, or a ready IMasRequest. All of them end
        /// in the worker-taking overload.
        /// </summary>
        public async Task<TResult> PerformRequest<TResult, TResponse>(string method, Dictionary<string, object> extras, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new()
        {
            var request = RequestFactory.BaseRequest(method, extras);
            var worker = new BaseWorker<TResult, TResponse>(Connection, RequestFactory);

            return await PerformRequest(request, handler, worker);
        }

        public async Task<TResult> PerformRequest<TResult, TResponse>(MasRequestBody request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new()
        {
            var body = RequestFactory.MakePopulatedRequest(request);
            var worker = new BaseWorker<TResult, TResponse>(Connection, RequestFactory);

            return await PerformRequest(body, handler, worker);
        }

        public async Task<TResult> PerformBaseRequest<TResult, TResponse>(MasRequestBody request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new()
        {
            // The body is wrapped directly, so the request factory is not asked to populate it as
            // MakePopulatedRequest would.
            var body = new BaseMasRequest(request);
            var worker = new BaseWorker<TResult, TResponse>(Connection, RequestFactory);

            return await PerformRequest(body, handler, worker);
        }

        /// <summary>
        /// Returns the inner task without awaiting it. It uses a PagedWorker and a paged request
        /// from the factory, and TPagedResult must derive from PagedResult.
        /// </summary>
        public Task<TPagedResult> PerformPagedRequest<TPagedResult, TPagedResponse>(MasRequestBody body, IResponseHandler<TPagedResponse, TPagedResult> handler) where TPagedResult : PagedResult, new()
        {
            var request = RequestFactory.MakePopulatedPagedRequest(body);
            var worker = new PagedWorker<TPagedResult, TPagedResponse>(Connection, RequestFactory);

            return PerformRequest(request, handler, worker);
        }

        public async Task<TResult> PerformRequest<TResult, TResponse>(IMasRequest request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new()
        {
            var worker = new BaseWorker<TResult, TResponse>(Connection, RequestFactory);

            return await PerformRequest(request, handler, worker);
        }

        public async Task<TResult> PerformRequest<TResult, TResponse>(IMasRequest request, IResponseHandler<TResponse, TResult> handler, IWorker<TResult, TResponse> worker) where TResult : BaseResult, new()
        {
            // The session is filled before sending so the sent request carries it. Afterwards only
            // results that are a SessionResult have their session stashed; any other result leaves
            // the stored id untouched.
            PopulateRequestSession(request);
            var result = await worker.Send(request, handler);

            if (result is SessionResult)
            {
                StashSession(result as SessionResult);
            }

            return result;
        }

        private void PopulateRequestSession(IMasRequest request)
        {
            // The stored id is written only when the inner body implements ISessionRequest and its
            // Session is null or empty, so a session set explicitly on the request is kept.
            if (request.Request is ISessionRequest)
            {
                var shouldPopulate = string.IsNullOrEmpty((request.Request as ISessionRequest).Session);
                if (shouldPopulate)
                {
                    (request.Request as ISessionRequest).Session = Session.SessionId;
                }
            }
        }

        private void ChangeEnvironment(IEnvironment environment)
        {
            if (environment != null)
            {
                // Builds the connection from the environment's URI string and copies the current
                // MCloudID and AppState into the factory settings, then replaces the session
                // object.
                Connection = ConnectionFactory.CreateConnection(environment.MasUri);
                RequestFactory = new RequestFactory(new RequestFactorySettings
                {
                    ApiType = environment.ApiType,
                    ApiVersion = environment.ApiVersion,
                    MCloudID = MCloudID,
                    AppState = AppState,
                });

                Session = SessionFactory.MakeSession();
            }
        }

        private TResult StashSession<TResult>(TResult result) where TResult : SessionResult
        {
            // A result with no session keeps the previous id. For example, a stored id "a" with a
            // null result session stays "a", while a result session "b" replaces it.
            if (!string.IsNullOrEmpty(result.Session))
            {
                Session.SessionId = result.Session;
            }

            return result;
        }

        private void ClearSession()
        {
            // Only the id is cleared; the same session object stays in use for later calls.
            Session.SessionId = null;
        }
    }
}
