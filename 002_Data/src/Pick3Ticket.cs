/*
 * Pick 3 ticket model with a fixed game name; AddBoard copies a row's picks, wager and bet type
 * into a Pick3SingleMatrix and maps quick-pick to "t" or "f".
 */
using Newtonsoft.Json;

namespace Data
{
    public class Pick3Ticket : PickFamilyTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "Pick3";

        public void AddBoard(PickRow row)
        {
            Boards.Add( new Pick3SingleMatrix()
            {
                Picks = row.Picks,
                Wager = row.Wager,
                BetType = row.BetType,
                IsQuickPick = row.IsQuickPick ? "t" : falseString,
            });
        }
    }
}
