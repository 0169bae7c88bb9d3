/*
 * Builds the "transactions" body for a session, copying id, page and page size from the request
 * details and adding a filter only when a transaction type is given.
 */
using ElroNo.Workers;
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    public class TransactionRequestBody : LoggedInRequestBody
    {
        [JsonProperty("transactions")]
        internal TransactionDetails Transactions { get; set; }

        public TransactionRequestBody(string session,
			TransactionRequestDetails details = null) : base(session)
        {
			// Missing details fall back to a default TransactionRequestDetails, so the body is
			// still built.
			details = details ?? new TransactionRequestDetails();

			Method = "transactions";
            // Page goes out as its string form, while pageSize stays a number.
            Transactions = new TransactionDetails
            {
                ID = details.Id,
                Page = details.Page.ToString(),
                PageSize = details.PageSize,
            };
            AddTransactionFilterIfRequired(details.TransactionType);
        }

        void AddTransactionFilterIfRequired(string transactionType)
        {
            // Null or empty leaves Filter null, and the null-ignoring serializer then omits the
            // filter key.
            if (!string.IsNullOrEmpty(transactionType))
                Transactions.Filter = transactionType;
        }

        internal class TransactionDetails
        {
            [JsonProperty("id")]
            public string ID { get; set; }

            [JsonProperty("page")]
            public string Page { get; set; }

            [JsonProperty("pageSize")]
            public int PageSize { get; set; }

            [JsonProperty("filter")]
            public string Filter { get; set; }
        }
    }
}
