/*
 * Ticket-builder view model preset to the LottoMax game and its brand and background colours.
 */
using Domain;

namespace Presentation
{
    public class LottoMax : TicketBuilderGameViewModel
    {
        public LottoMax()
        {
            Game = Game.LottoMax;
            BrandColour = "#76B82A";
            BackgroundColour = "#84BD00";
        }
    }
}
