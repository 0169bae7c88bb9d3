/*
 * Ticket-builder view model preset to the WesternMax game and its brand and background colours.
 */
using Domain;

namespace Presentation
{
    public class WesternMax : TicketBuilderGameViewModel
    {
        public WesternMax()
        {
            Game = Game.WesternMax;
            BrandColour = "#FFB33B";
            BackgroundColour = "#FFDA3B";
        }
    }
}
