/*
 * Ticket summary view model: game, breakdown title, board numbers, breakdown rows, whether extra
 * was entered, and game info text, all settable.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public interface ITicketSummaryViewModel
    {
        Game   Game { get; set; }
        string BreakdownTitle { get; set; }
        List<BoardNumbers> Boards { get; set; }
        List<TicketSummaryBreakdownRow> BreakdownRows { get; set; }
        bool   ExtraEntered { get; set; }
        string GameInfoText { get; set; }
    }
}
