/*
 * Fetches a session's transactions: the factory builds the request, and the base worker's Send
 * pairs it with a transactions response handler.
 */
using ElroNo.Requests;
using ElroNo.Responses;
using System.Threading.Tasks;

namespace ElroNo.Workers
{
    internal class TransactionsWorker : BaseWorker<TransactionsResult, TransactionSuccessResponse>
    {
        public TransactionsWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {

        }

        public async Task<TransactionsResult> PerformGetTransactions(string session, TransactionRequestDetails details = null)
        {
            // A null argument becomes a default details object before the request is built.
            details = details ?? new TransactionRequestDetails();

            return await Send(RequestFactory.MakeTransactionRequest(session, details), new TransactionsResponseHandler());
        }
    }
}
