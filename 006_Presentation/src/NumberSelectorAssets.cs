/*
 * Settable image names for the picker's balls and its selected-numbers area.
 */
using Domain;

namespace Presentation
{
    public class NumberSelectorAssets : INumberSelectorAssets
    {
        public string BallBackground { get; set; }
        public string SelectedNumbersBackground { get; set; }
    }
}
