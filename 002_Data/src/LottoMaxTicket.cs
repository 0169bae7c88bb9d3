/*
 * Lotto Max ticket model; it adds only the fixed game name to the standard lotto fields.
 */
using Newtonsoft.Json;

namespace Data
{
    public class LottoMaxTicket : StandardLottoTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "LottoMax";
    }
}
