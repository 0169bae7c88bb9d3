/*
 * Maps the wallets reply's JSON onto typed classes: the body carries the session through
 * LoggedInResponseBody plus one balance, whose totals are read as doubles along with a currency
 * text and a list of per-wallet balances. BaseWorker converts the whole reply to this type only
 * when the request succeeded.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ElroNo.Responses
{
    /// <summary>
    /// Wallets reply: the account's balance and its wallets.
    /// </summary>
    public class BalanceSuccessResponse : MaSResponse<Response<BalanceSuccessResponse.Body>>
    {
        /// <summary>
        /// Inheriting LoggedInResponseBody lets the body be read by the session handler like the
        /// login replies.
        /// </summary>
        public class Body : LoggedInResponseBody
        {
            [JsonProperty("balance")]
            public Balance Balance { get; set; }
        }

        public class Balance
        {
            [JsonProperty("currentBalance")]
            public double CurrentBalance { get; set; }

            [JsonProperty("availableFunds")]
            public double AvailableFunds { get; set; }

            [JsonProperty("withdrawableFunds")]
            public double WithdrawableFunds { get; set; }

            [JsonProperty("heldFunds")]
            public double HeldFunds { get; set; }

            [JsonProperty("currency")]
            public string Currency { get; set; }

            /// <summary>
            /// Wallets stays null when the reply has no "wallets" key, since no default list is set
            /// here.
            /// </summary>
            [JsonProperty("wallets")]
            public List<Wallet> Wallets { get; set; }
        }

        public class Wallet
        {
            [JsonProperty("currentBalance")]
            public double CurrentBalance { get; set; }

            [JsonProperty("withdrawableFunds")]
            public double WithdrawableFunds { get; set; }

            [JsonProperty("currency")]
            public string Currency { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }
        }
    }
}
