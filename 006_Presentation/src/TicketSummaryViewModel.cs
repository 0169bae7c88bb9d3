/*
 * Summary screen data that also serves as the ITicketSummaryGame handed to the breakdown adapter.
 * Equality compares the game, the extras flag, the info text, and the board and breakdown lists
 * element by element in order. BreakdownTitle is not compared.
 */
using Domain;
using System.Collections.Generic;
using System.Linq;

namespace Presentation
{
    public class TicketSummaryViewModel : ITicketSummaryViewModel, ITicketSummaryGame
    {
        public Game Game { get; set; }
        public string BreakdownTitle { get; set; }
        public bool ExtraEntered { get; set; }
        public string GameInfoText { get; set; }
        public List<BoardNumbers> Boards { get; set; } = new List<BoardNumbers>();
        public List<TicketSummaryBreakdownRow> BreakdownRows { get; set; } = new List<TicketSummaryBreakdownRow>();

        public override bool Equals(object obj)
        {
            var otherViewModel = obj as TicketSummaryViewModel;
            return otherViewModel != null &&
                Game == otherViewModel.Game &&
                ExtraEntered == otherViewModel.ExtraEntered &&
                Boards.SequenceEqual(otherViewModel.Boards) &&
                BreakdownRows.SequenceEqual(otherViewModel.BreakdownRows) &&
                GameInfoText == otherViewModel.GameInfoText;
        }
        /// <summary>
        /// Returns object's identity-based hash rather than one built from the compared fields.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
