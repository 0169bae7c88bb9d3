/*
 * Ticket-builder view model preset to Pick2, using the same colours as Pick3 and Pick4.
 */
using Domain;

namespace Presentation
{
    public class Pick2 : TicketBuilderGameViewModel
    {
        public Pick2()
        {
            Game = Game.Pick2;
            BrandColour = "#5EBFB6";
            BackgroundColour = "#85E2CF";
        }
    }
}
