/*
 * Json.NET shapes for win tracker data: a body whose WatchAndWinWinner property fills Winners, and
 * a winner whose fields are all read as plain strings. A separate response type holds the winner
 * list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Data
{
    public class WinTrackerBody
    {
        /// <summary>
        /// SingleOrArrayConverter handles this property's JSON in place of the default list
        /// reading.
        /// </summary>
        [JsonConverter(typeof(SingleOrArrayConverter<WinTrackerWinner>))]
        [JsonProperty("WatchAndWinWinner")]
        public List<WinTrackerWinner> Winners { get; set; }
    }

    public class WinTrackerWinner
    {
        [JsonProperty]
        public string PrizeType { get; set; }

        [JsonProperty]
        public string Amount { get; set; }

        [JsonProperty]
        public string GameName { get; set; }

        [JsonProperty]
        public string City { get; set; }

        [JsonProperty]
        public string DateTime { get; set; }

        [JsonProperty]
        public string Province { get; set; }
    }

    public class WinTrackerResponse
    {
        public List<WinTrackerWinner> Winners { get; set; }
    }
}
