/*
 * The wire shape of one jackpot entry, plus the list wrapper handed to the repository.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class JackpotItem
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// A write-only alias: a lastUpdate value is stored in Date. When both date and lastUpdate
        /// are present, whichever the reader meets later wins.
        /// </summary>
        [JsonProperty("lastUpdate")]
        public string LastUpdate
        {
            set => Date = value;
        }

        [JsonProperty("gameType")]
        public string GameType { get; set; }

        public int SubDraws { get; set; }

        /// <summary>
        /// Both draw-count keys write SubDraws. When both are present, the later one in the JSON
        /// wins.
        /// </summary>
        [JsonProperty("numGuaranteedPrizeDraws")]
        public int NumGuaranteedPrizeDraws
        {
            set => SubDraws = value;
        }

        [JsonProperty("numMaxmillions")]
        public int NumMaxmillions
        {
            set => SubDraws = value;
        }
    }

    public class JackpotsResponse
    {
        public List<JackpotItem> JackpotItems { get; set; }
    }
}
