/*
 * Ticket-builder view model preset to the DailyGrand game and its brand and background colours.
 */
using Domain;

namespace Presentation
{
    public class DailyGrand : TicketBuilderGameViewModel
    {
        public DailyGrand()
        {
            Game = Game.DailyGrand;
            BrandColour = "#FF8836";
            BackgroundColour = "#FEAE35";
        }
    }
}
