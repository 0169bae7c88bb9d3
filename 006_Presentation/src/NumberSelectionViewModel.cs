/*
 * Exposes a game's picker limits and ball images to a number-picking screen and records the
 * numbers the user has chosen. The four derived properties read through the game on every access,
 * so replacing the game's NumberSelection later changes what they return. SelectedNumbers is the
 * only state held here, and it starts empty.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class NumberSelectionViewModel
    {
        private readonly TicketBuilderGameViewModel numberPickerGame;
        public int NumberCount => numberPickerGame.NumberSelection.NumberSelector.NumberCount;
        public int AmountOfNumbersToSelect => numberPickerGame.NumberSelection.NumberSelector.AmountOfNumbersToSelect;
        public string BallBackground => numberPickerGame.NumberSelection.NumberSelectorAssets.BallBackground;
        public string SelectedNumbersBackground => numberPickerGame.NumberSelection.NumberSelectorAssets.SelectedNumbersBackground;
        public List<int> SelectedNumbers { get; set; } = new List<int>();
        
        public NumberSelectionViewModel(TicketBuilderGameViewModel numberPickerGame)
        {
            this.numberPickerGame = numberPickerGame;
        }
    }


    /// <summary>
    /// Adds a pick play type, fixed at construction, for screens that pick numbers under a play
    /// type.
    /// </summary>
    public class NumberSelectionWithPickTypeViewModel : NumberSelectionViewModel
    {
        public PickPlayType PickPlayType { get; }

        public NumberSelectionWithPickTypeViewModel(TicketBuilderGameViewModel numberPickerGame, PickPlayType playType) : base(numberPickerGame)
        {
            PickPlayType = playType;
        }
    }
}
