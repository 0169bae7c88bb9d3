/*
 * Bundles a game's picker rules with the images used to draw them; NumberSelectionViewModel reads
 * both through a game's NumberSelection property.
 */
using Domain;

namespace Presentation
{
    public class NumberSelection : INumberSelection
    {
        public INumberSelector NumberSelector { get; set; }
        public INumberSelectorAssets NumberSelectorAssets { get; set; }

        public NumberSelection(INumberSelector numberSelector, INumberSelectorAssets numberSelectorAssets)
        {
            this.NumberSelector = numberSelector;
            this.NumberSelectorAssets = numberSelectorAssets;
        }
    }
}
