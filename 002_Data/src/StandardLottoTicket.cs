/*
 * Base for the Lotto Max, Western Max, Lotto 6/49 and Western 6/49 models: combo and play-both
 * flags as "t"/"f" strings defaulting to "f", an extras count and boards, at Orders 6 to 9.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Data
{
    public class StandardLottoTicket : BaseTicket
    {
        [JsonProperty("cbo", Order = 6)]
        public string ComboPlay { get; set; } = falseString;

        [JsonProperty("pBth", Order = 7)]
        public string PlayBoth { get; set; } = falseString;

        [JsonProperty("nXt", Order = 8)]
        public int NumberOfExtraPlayed { get; set; }

        [JsonProperty("bds", Order = 9)]
        public List<SingleMatrix> Boards { get; set; } = new List<SingleMatrix>();

        public void AddBoard(List<int> picks, bool isQuickPick)
        {
            Boards.Add( new SingleMatrix
            {
                Picks = picks,
                IsQuickPick = isQuickPick ? "t" : falseString
            });
        }
    }
}
