/*
 * Daily Grand ticket JSON model with a fixed game name, a combo flag defaulting to "f", an extras
 * count, and boards that each carry a grand number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class DailyGrandTicket : BaseTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "DailyGrand";

        [JsonProperty("cbo", Order = 6)]
        public string ComboPlay { get; set; } = falseString;

        [JsonProperty("nXt", Order = 7)]
        public int NumberOfExtraPlayed { get; set; }

        [JsonProperty("bds", Order = 8)]
        public List<DailyGrandSingleMatrix> Boards { get; set; } = new List<DailyGrandSingleMatrix>();

        /// <summary>
        /// Appends one board per call and maps the bool to "t" or "f"; the picks list is stored by
        /// reference, not copied.
        /// </summary>
        public void AddBoard(List<int> picks, bool isQuickPick, int grandNumber)
        {
            Boards.Add( new DailyGrandSingleMatrix
            {
                Picks = picks,
                IsQuickPick = isQuickPick ? "t" : falseString,
                GrandNumber = grandNumber
            });
        }
    }
}
