/*
 * Sends requests over one connection to a base URI, choosing a worker for each request from that
 * request and the connection.
 */
using System;
using ElroNo.Requests;
using ElroNo.Workers;
using System.Threading.Tasks;
using ElroNo.Requests.RequestVerbs;

namespace ElroNo
{
    public class RestfulService : IRestful
    {
        public IMasConnection Connection { get; private set; }

        /// <summary>
        /// A null base URI throws. The URI goes to the connection factory as a string, with the
        /// default factory used when none is given.
        /// </summary>
        public static RestfulService Create(Uri baseUri, IMasConnectionFactory connectionFactory = null)
        {
            if (baseUri == null) throw new System.ArgumentNullException();

            var factory = connectionFactory ?? new MasConnectionFactory();

            return new RestfulService
            {
                Connection = factory.CreateConnection(baseUri.ToString())
            };
        }

        public async Task<TResult> PerformRequest<TResult, TResponse>(IMasRequest request, IResponseHandler<TResponse, TResult> handler) where TResult : BaseResult, new()
        {
            var worker = RequestWorkerFactory<TResult, TResponse>.Create(request, Connection);

            return await worker.Send(request, handler);
        }
    }
}
