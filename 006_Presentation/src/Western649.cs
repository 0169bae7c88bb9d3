/*
 * Ticket-builder view model preset to the Western649 game and its brand and background colours.
 */
using Domain;

namespace Presentation
{
    public class Western649 : TicketBuilderGameViewModel
    {
        public Western649()
        {
            Game = Game.Western649;
            BrandColour = "#E1BA03";
            BackgroundColour = "#FEDC00";
        }
    }
}
