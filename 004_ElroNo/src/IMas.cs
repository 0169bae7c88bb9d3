/*
 * Contract of the account-service facade: configuration that callers can set, a fixed set of
 * account operations, and generic PerformRequest overloads that send a request and hand the reply
 * to an IResponseHandler to build a result.
 */
using ElroNo.Environments;
using ElroNo.Paging;
using ElroNo.Requests;
using ElroNo.Responses;
using ElroNo.Workers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElroNo
{
    /// <summary>
    /// Public surface of the account-service facade.
    /// </summary>
    public interface IMas
    {
        /// <summary>
        /// Settable, so the service address and the default API type and version can change between
        /// calls.
        /// </summary>
        IEnvironment Environment { get; set; }
        string MCloudID { get; set; }
        AppState AppState { get; set; }
        IRequestFactory RequestFactory { get; set; }

        Task<string> GetMCloudID(string acl);
        Task<GeolocationCheckResult> PerformGeolocationCheck(double latitude, double longitude);
        Task<LoginResult> AttemptLogin(string username, string password);
        Task<RegistrationResult> AttemptRegistration(RegistrationData data);
        Task<LogoutResult> PerformLogout();
        Task<BalanceResult> PerformBalance();
        Task<UserDetailsResult> PerformUserDetails();
        Task<RetrieveTokenResult> PerformRetrieveToken();
        Task<TransactionsResult> GetTransactions(TransactionRequestDetails details = null);
        /// <summary>
        /// Every generic overload requires a BaseResult type with a public parameterless
        /// constructor, so an implementation can create the result itself before the handler fills
        /// it.
        /// </summary>
        Task<TResult> PerformRequest<TResult, TResponse>(string method, Dictionary<string, object> extras, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new();
        Task<TResult> PerformRequest<TResult, TResponse>(MasRequestBody request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new();
        Task<TResult> PerformBaseRequest<TResult, TResponse>(MasRequestBody request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new();
        /// <summary>
        /// The paged form needs a PagedResult so that page counts can be recorded across the pages
        /// it fetches.
        /// </summary>
        Task<TPagedResult> PerformPagedRequest<TPagedResult, TPagedResponse>(MasRequestBody body, IResponseHandler<TPagedResponse, TPagedResult> handler) where TPagedResult : PagedResult, new();
        Task<TResult> PerformRequest<TResult, TResponse>(IMasRequest request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new();
        /// <summary>
        /// The only overload that takes a worker, which lets the caller pick the worker explicitly.
        /// </summary>
        Task<TResult> PerformRequest<TResult, TResponse>(IMasRequest request, IResponseHandler<TResponse, TResult> handler, IWorker<TResult, TResponse> worker) where TResult : BaseResult, new();
    }
}
