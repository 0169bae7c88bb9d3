/*
 * Board limits where the per-board cost is the settable whole-number Wager, so Wager 5 gives
 * CostPerBoard 5; the minimum stays at one board.
 */
using Domain;
using System.Runtime.CompilerServices;

namespace Presentation
{
    public class WagerBoardSelection : IBoardSelection
    {
        public decimal CostPerBoard { get => Wager; }
        public int MaxBoards { get; set; }
        public int MinBoards => 1;
        public int Wager { get; set; }

        public WagerBoardSelection(int maxBoards)
        {
            MaxBoards = maxBoards;
        }
    }
}
