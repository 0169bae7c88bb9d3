using System.Threading.Tasks;
using ElroNo.Requests;

namespace ElroNo.Workers
{
    /// <summary>
    /// Sends a request and returns its result, filled by the handler from the reply.
    /// </summary>
    public interface IWorker<TResult, TResponse> where TResult : BaseResult, new()
    {
        Task<TResult> Send(IMasRequest request, IResponseHandler<TResponse, TResult> handler);
    }
}
