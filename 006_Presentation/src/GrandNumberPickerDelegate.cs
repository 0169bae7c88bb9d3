/*
 * Handles taps on the grand number grid: a free pick is added to the shared selection, reported to
 * the presenter and shown on the grand view, while tapping the chosen number again removes it and
 * clears that view.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class GrandNumberPickerDelegate :  NumberPickerDelegate
    {
        private readonly IGrandNumberView view;

        public GrandNumberPickerDelegate(INumberSelectionPresenter presenter, NumberSelectionViewModel viewModel, IGrandNumberView view) : base(presenter, viewModel)
        {
            this.view = view;
        }

        public override void TapNumber(int tappedNumber)
        {
            if (CanSelect(tappedNumber))
            {
                ViewModel.SelectedNumbers.Add(tappedNumber);
                Presenter.OnGrandNumberPicked(tappedNumber);

                view.DisplayGrandNumber(tappedNumber);
            }
            else if (ViewModel.SelectedNumbers.Remove(tappedNumber))
            {
                Presenter.OnNumberRemoved();

                view.ClearGrandNumber();
            }
        }
    }
}
