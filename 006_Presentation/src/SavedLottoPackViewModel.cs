/*
 * Holds what a saved lotto pack row shows, together with the domain LottoPack itself.
 */
using Domain;

namespace Presentation
{
    public class SavedLottoPackViewModel : ISavedNumberViewModel
    {
        public string Name { get; set; }
        public string Logo { get; set; }
        public string BackgroundColour { get; set; }
        public string TotalCost { get; set; }

        public LottoPack LottoPack { get; set; }
    }
}
