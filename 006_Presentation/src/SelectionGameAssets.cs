/*
 * Logos, text colours and plus/minus images for selection screens; the selected and disabled text
 * colours are fixed, while the deselected colour is settable.
 */
using Domain;

namespace Presentation
{
    public class SelectionGameAssets : ISelectionGameAssets
    {
        public string Logo { get; set; }
        public string LogoDeselected { get; set; }
        public string SelectedTextColour => "#FFFFFF";
        public string DeselectedTextColour { get; set; }
        public string DisabledTextColour => "#C4C4C4";
        public string PlusImage { get; set; }
        public string MinusImage { get; set; }
    }
}
