/*
 * Pick 2 ticket model with a fixed game name; AddBoard keeps only a row's picks and quick-pick
 * flag and drops the wager and bet type.
 */
using Newtonsoft.Json;

namespace Data
{
    public class Pick2Ticket : PickFamilyTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "Pick2";

        public void AddBoard(PickRow row)
        {
            Boards.Add(new SingleMatrix()
            {
                Picks = row.Picks,
                IsQuickPick = row.IsQuickPick ? "t" : falseString,
            });
        }
    }
}
