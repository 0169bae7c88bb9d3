/*
 * Copies a transactions reply into a result. The base handler takes the session first, then the
 * body's Transactions object supplies the page number and that page's transactions.
 */
using System.Collections.Generic;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class TransactionsResult : SessionResult
    {
        public int Page { get; internal set; }
        public List<TransactionSuccessResponse.Transaction> Transactions { get; } = new List<TransactionSuccessResponse.Transaction>();
    }

    public class TransactionsResponseHandler : SessionResponseHandler<TransactionSuccessResponse, TransactionSuccessResponse.Body, TransactionsResult>
    {
        public override void ProcessResponse(TransactionSuccessResponse response, TransactionsResult result)
        {
            base.ProcessResponse(response, result);

            if (response != null && result != null)
            {
                result.Page = response.Response.Body.Transactions.Page;
                // Transactions starts empty on each result BaseWorker creates, so afterwards it
                // holds only this reply's page.
                result.Transactions.AddAll(response.Response.Body.Transactions.Transaction);
            }
        }
    }
}
