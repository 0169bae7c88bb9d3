/*
 * Maps the transactions reply: a required transactions object with id, page and a list of entries
 * that may arrive as one object or as an array. Entry fields, including date and amount, are kept
 * as raw strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ElroNo.Responses
{
    public class TransactionSuccessResponse : MaSResponse<Response<TransactionSuccessResponse.Body>>
    {
        public class Body : LoggedInResponseBody
        {
            /// <summary>
            /// Required.Always makes deserialization fail when transactions is missing or null.
            /// </summary>
            [JsonProperty("transactions", Required = Required.Always)]
            public Transactions Transactions { get; set; }
        }

        public class Transactions
        {
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("page")]
            public int Page { get; set; }

            /// <summary>
            /// SingleOrArrayConverter turns a lone transaction object into a one-element list, so
            /// callers get a list for either shape.
            /// </summary>
            [JsonProperty("transaction"), JsonConverter(typeof(SingleOrArrayConverter<Transaction>))]
            public List<Transaction> Transaction { get; set; }
        }

        public class Transaction
        {
            [JsonProperty("date")]
            public string Date { get; set; }

            [JsonProperty("balanceDirection")]
            public string BalanceDirection { get; set; }

            [JsonProperty("amount")]
            public string Amount { get; set; }

            [JsonProperty("opTypeDescription")]
            public string OpTypeDescription { get; set; }

            [JsonProperty("opType")]
            public string OpType { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("content")]
            public string Content { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }
        }
    }
}
