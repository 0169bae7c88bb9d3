/*
 * Keno ticket JSON model with a fixed game name, a spot count and a wager that both default to 1,
 * and plain boards.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Data
{
    public class KenoTicket : BaseTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "Keno";

        [JsonProperty("nP", Order = 6)]
        public int NumberOfSpots { get; set; } = 1;

        [JsonProperty("wG", Order = 7)]
        public int WagerAmount { get; set; } = 1;

        [JsonProperty("bds", Order = 8)]
        public List<SingleMatrix> Boards { get; set; } = new List<SingleMatrix>();

        /// <summary>
        /// Appends one board per call with the quick-pick flag as "t" or "f"; the picks are stored
        /// as passed.
        /// </summary>
        public void AddBoard(List<int> picks, bool isQuickPick)
        {
            Boards.Add(new SingleMatrix
            {
                Picks = picks,
                IsQuickPick = isQuickPick ? "t" : falseString
            });
        }
    }
}
