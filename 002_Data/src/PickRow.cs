/*
 * Plain carrier for one Pick row's picks, wager, bet type and quick-pick flag, passed to a Pick
 * ticket's AddBoard.
 */
using System.Collections.Generic;

namespace Data
{
    public class PickRow
    {
        public List<int> Picks { get; set; }
        public int Wager { get; set; }
        public string BetType { get; set; }
        public bool IsQuickPick { get; set; }
    }
}
