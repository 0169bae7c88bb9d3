/*
 * Selection game assets: logos, text colours for selected, deselected and disabled states, and
 * plus and minus images.
 */
namespace Presentation
{
    public interface ISelectionGameAssets
    {
        string Logo { get; set; }
        string LogoDeselected { get; }
        string SelectedTextColour { get; }
        string DeselectedTextColour { get; }
        string DisabledTextColour { get; }
        string PlusImage { get; set; }
        string MinusImage { get; set; }
    }
}
