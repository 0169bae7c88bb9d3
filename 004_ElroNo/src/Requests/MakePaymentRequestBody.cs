/*
 * Builds the "makePayment" body for a logged-in session: a top-level transaction string plus a
 * payment object. Payment starts as an empty PaymentData, so callers fill in its fields after
 * construction.
 */
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    public class MakePaymentRequestBody : LoggedInRequestBody
    {
        [JsonProperty("transaction")]
        public string Transaction;

        [JsonProperty("payment")]
        public PaymentData Payment { get; set; } = new PaymentData();

        public MakePaymentRequestBody(string session) : base(session)
        {
            this.Method = "makePayment";
        }

        public class PaymentData
        {
            [JsonProperty("amount")]
            public double Amount { get; set; }

            /// <summary>
            /// String fields left unset stay null and are omitted when the request is serialized.
            /// </summary>
            [JsonProperty("currency")]
            public string CurrencyCode { get; set; }

            [JsonProperty("payMethodId")]
            public string PayMethodId { get; set; }

            [JsonProperty("password")]
            public string Password { get; set; }

            /// <summary>
            /// Written through PaymentTypeFormatter, so WITHDRAWAL goes out as "W" and every other
            /// value as "D".
            /// </summary>
            [JsonProperty("sort"), JsonConverter(typeof(EnumConverter<PaymentTypeFormatter<PaymentType>>))]
            public PaymentType Sort { get; set; }

            [JsonProperty("cvv")]
            public string CVV { get; set; }

            [JsonProperty("bonusPromoCode")]
            public string BonusPromoCode { get; set; }
        }
    }
}
