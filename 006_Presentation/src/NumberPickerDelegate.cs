/*
 * Base number picker that toggles taps into the shared selected-number list, capped at the view
 * model's amount to select, and reports each change to the number selection presenter.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class NumberPickerDelegate : INumberPickerDelegate
    {
        protected readonly INumberSelectionPresenter Presenter;
        protected readonly NumberSelectionViewModel ViewModel;

        public NumberPickerDelegate(INumberSelectionPresenter presenter, NumberSelectionViewModel viewModel)
        {
            Presenter = presenter;
            ViewModel = viewModel;
        }

        /// <summary>
        /// When the list is full, a new number is neither added nor removed, so the tap does
        /// nothing; with 6 to pick and 6 held, tapping another is ignored.
        /// </summary>
        public virtual void TapNumber(int tappedNumber)
        {
            if (CanSelect(tappedNumber))
            {
                ViewModel.SelectedNumbers.Add(tappedNumber);
                Presenter.OnNumbersPicked(ViewModel.SelectedNumbers);
            }
            else if (ViewModel.SelectedNumbers.Remove(tappedNumber))
            {
                // Next is disabled first, then the picked call refreshes the tray and rechecks the
                // count.
                Presenter.OnNumberRemoved();
                Presenter.OnNumbersPicked(ViewModel.SelectedNumbers);
            }
        }

        protected bool CanSelect(int number)
        {
            return !ViewModel.SelectedNumbers.Contains(number) &&
                   ViewModel.SelectedNumbers.Count < ViewModel.AmountOfNumbersToSelect;
        }

        public bool IsNumberSelected(int number)
        {
            return ViewModel.SelectedNumbers.Contains(number);
        }

        public void ClearSelectedNumbers()
        {
            ViewModel.SelectedNumbers.Clear();
        }
    }
}
