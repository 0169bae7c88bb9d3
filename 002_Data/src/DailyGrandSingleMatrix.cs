/*
 * Daily Grand board; its grand number gdN is written after pks and qp.
 */
using Newtonsoft.Json;

namespace Data
{
    public class DailyGrandSingleMatrix : SingleMatrix
    {
        [JsonProperty("gdN", Order = 22)]
        public int GrandNumber { get; set; }
    }
}
