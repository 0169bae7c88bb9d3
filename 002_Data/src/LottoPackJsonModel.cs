/*
 * JSON model for a LottoPack: a settable name, a cost and a list of game strings, with constant
 * barcode ids. Unlike BaseTicket, it carries no draw count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class LottoPackJsonModel
    {
        private const int bcID = 3;
        private const int bvID = 1;

        [JsonProperty("gN", Order = 1)]
        public string Name { get; set; }

        [JsonProperty("bcID", Order = 2)]
        public int BarcodeId { get { return bcID; } } // Typically 1 for online tickets,
                                                      // but 3 for LottoPack

        [JsonProperty("bvID", Order = 3)]
        public int BarcodeVId { get { return bvID; } }

        [JsonProperty("cst", Order = 4)]
        public int Cost { get; set; }

        /// <summary>
        /// Null until assigned, and then written as null.
        /// </summary>
        [JsonProperty("games", Order = 5)]
        public List<string> Games { get; set; }

    }
}
