/*
 * Lotto 6/49 ticket model; it adds only the fixed game name to the standard lotto fields.
 */
using Newtonsoft.Json;

namespace Data
{
    public class LottoSix49Ticket : StandardLottoTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "Lotto649";
    }
}
