using System;
using ElroNo.Paging;
using ElroNo.Requests;
using ElroNo.Workers;

namespace ElroNo
{
    /// <summary>
    /// Picks the worker for a request: a paged request gets the worker that fetches every page,
    /// any other the plain one. Neither gets a request factory.
    /// </summary>
    internal static class RequestWorkerFactory<TResult, TResponse> where TResult : BaseResult, new()
    {
        public static IWorker<TResult, TResponse> Create(IMasRequest request, IMasConnection connection)
        {
            if (request is PagedMasRequest)
            {
                // TResult must then be a PagedResult, which the paged worker's constraint checks.
                var workerType = typeof(PagedWorker<,>).MakeGenericType(typeof(TResult), typeof(TResponse));
                return (IWorker<TResult, TResponse>)Activator.CreateInstance(workerType, connection, null);
            }

            return new BaseWorker<TResult, TResponse>(connection, null);
        }
    }
}
