/*
 * Combo play styling for a game: text colours and ball images for selected, deselected and
 * disabled states, a thumbnail, and the combo numbers.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IComboPlayGame
    {
        string SelectedTextColour     { get; }
        string DeselectedTextColour   { get; }
        string DisabledTextColour     { get; }
        string SelectedComboBallImage { get; }
        string DeselectedComboBallImage { get; }
        string DisabledComboBallImage   { get; }
        string ComboPlayThumbImage      { get; }
        List<int> ComboPlayNumbers      { get; }
    }
}
