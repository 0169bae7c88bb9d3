/*
 * Sends one request and turns its reply into a result through a handler.
 */
using ElroNo.Requests;
using ElroNo.Workers;
using System.Threading.Tasks;

namespace ElroNo
{
    public interface IRestful
    {
        Task<TResult> PerformRequest<TResult, TResponse>(IMasRequest request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new();
    }
}
