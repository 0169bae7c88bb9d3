/*
 * Per-game view model read by the ticket builder and the summaries: game identity, colours, header
 * assets, board selection and number selection, all settable, with subclasses presetting the game
 * and colours.
 */
using Domain;

namespace Presentation
{
    public class TicketBuilderGameViewModel
    {
        public Game Game { get; set; }
        public string BrandColour { get; set; }
        public string BackgroundColour { get; set; }
        public IHeaderAssets HeaderAssets { get; set; }
        public ISelectionGame SelectionGame { get; set; }
        public INumberSelection NumberSelection { get; set; }
        public int AmountOfBoardsPicked { get; set; }

    }
}
