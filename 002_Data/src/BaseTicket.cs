/*
 * Base JSON model for online lotto tickets: subclasses put gN at Order 1, and these fields fill
 * Orders 2 to 5, so bcID, bvID, cst and nD follow it in that order.
 */
using Newtonsoft.Json;

namespace Data
{
    public class BaseTicket
    {
        protected const string falseString = "f";

        private const int onlineLottoGameType = 1;

        [JsonProperty("bcID", Order = 2)]
        public int BarcodeId { get { return onlineLottoGameType; } } // For some reason, BarcodeId is always == 1

        [JsonProperty("bvID", Order = 3)]
        public int BarcodeVId { get { return onlineLottoGameType; } } // and BarcodeVId is always == 1 as well.

        [JsonProperty("cst", Order = 4)]
        public int Cost { get; set; }

        [JsonProperty("nD", Order = 5)]
        public int NumberOfDraws { get; set; } = -1;
    }

}
