/*
 * Pick 4 ticket model with a fixed game name; AddBoard builds a Pick4SingleMatrix from a row's
 * picks, bet type and quick-pick flag and leaves out the wager.
 */
using Newtonsoft.Json;

namespace Data
{
    public class Pick4Ticket : PickFamilyTicket
    {
        [JsonProperty("gN", Order = 1)]
        public string GameName => "Pick4";
        
        public void AddBoard(PickRow row)
        {
            Boards.Add(new Pick4SingleMatrix()
            {
                Picks = row.Picks,
                BetType = row.BetType,
                IsQuickPick = row.IsQuickPick ? "t" : falseString,
            });
        }
    }
}
