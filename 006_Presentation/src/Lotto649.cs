/*
 * Ticket-builder view model preset to the Lotto649 game and its brand and background colours.
 */
using Domain;

namespace Presentation
{
    public class Lotto649 : TicketBuilderGameViewModel
    {
        public Lotto649()
        {
            Game = Game.Lotto649;
            BrandColour = "#06559A";
            BackgroundColour = "#009DDC";
        }
    }
}
