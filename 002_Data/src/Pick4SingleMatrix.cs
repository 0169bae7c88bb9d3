/*
 * Pick 4 board that adds only a bet type (bt), written before pks and qp.
 */
using Newtonsoft.Json;

namespace Data
{
    public class Pick4SingleMatrix : SingleMatrix
    {
        [JsonProperty("bt", Order = 19)]
        public string BetType { get; set; }
    }

}
