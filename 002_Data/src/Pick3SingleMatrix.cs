/*
 * Pick 3 board that adds a wager (wg) and a bet type (bt), written before the inherited pks and
 * qp.
 */
using Newtonsoft.Json;

namespace Data
{
    public class Pick3SingleMatrix : SingleMatrix
    {
        [JsonProperty("wg", Order = 18)]
        public int Wager { get; set; }

        [JsonProperty("bt", Order = 19)]
        public string BetType { get; set; }
    }

}
