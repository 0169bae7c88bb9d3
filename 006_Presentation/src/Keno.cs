/*
 * Ticket-builder view model preset to the Keno game and its brand and background colours.
 */
using Domain;

namespace Presentation
{
    public class Keno : TicketBuilderGameViewModel
    {
        public Keno()
        {
            Game = Game.Keno;
            BrandColour = "#6A3BD9";
            BackgroundColour = "#7775FC";
        }
    }
}
