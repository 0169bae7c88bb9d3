/*
 * Ticket summary game data: the Game and its breakdown title.
 */
using Domain;

namespace Presentation
{
    public interface ITicketSummaryGame
    {
        Game   Game { get; }
        string BreakdownTitle { get; }
    }
}
