/*
 * Number tray view that clears numbers, opens number or grand pickers, moves to the next screen,
 * toggles Next and restores selections.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface INumberSelectionView : INumberTrayView
    {
        void ClearNumbers();

        void OpenNewNumberPicker();

        void NavigateToNextScreen();

        void EnableNextButton();

        void DisableNextButton();

        void OpenGrandNumberPicker();

        void RestoreNumberSelection(List<int> selectedNumbers);

        void DisplayGrandNumber(int grandNumber);
    }
}
