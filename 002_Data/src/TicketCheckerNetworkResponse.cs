/*
 * JSON shape of the ticket checker reply, which TicketCheckerNetworkAdapter reads into a flat
 * TicketCheckerResponse.
 */
using Newtonsoft.Json;

namespace Data
{
    /// <summary>
    /// Nesting: ticketInquiry, then the inquiry's fields.
    /// </summary>
    public class TicketCheckerNetworkResponse
    {
        [JsonProperty("ticketInquiry")]
        public TicketInquiryBody Inquiry { get; set; }
    }

    /// <summary>
    /// Every field stays text; the repository adapter later maps GameName and Status onto domain
    /// types.
    /// </summary>
    public class TicketInquiryBody
    {
        [JsonProperty("controlNumber")]
        public string ControlNumber { get; set; }

        [JsonProperty("displayControlNumber")]
        public string DisplayControlNumber { get; set; }

        [JsonProperty("gameName")]
        public string GameName { get; set; }

        /// <summary>
        /// "WIN", "NONWIN" or "OTHER".
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Copied through unchanged to the domain TicketInquiry.
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
