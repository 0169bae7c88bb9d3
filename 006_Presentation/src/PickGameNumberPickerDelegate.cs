/*
 * Picks one digit per column for the pick games, storing them by column index in the shared list
 * with -1 for empty columns, and hands the whole list to the presenter after every tap.
 */
namespace Presentation
{
    public class PickGameNumberPickerDelegate : IPickGameNumberPickerDelegate
    {
        private const int noNumberSelected = -1;

        protected readonly INumberSelectionPresenter Presenter;
        protected readonly NumberSelectionViewModel ViewModel;

        public PickGameNumberPickerDelegate(INumberSelectionPresenter presenter, NumberSelectionViewModel viewModel)
        {
            Presenter = presenter;
            ViewModel = viewModel;
        }

        /// <summary>
        /// A free column takes the tap; tapping the held digit again empties it; a different digit
        /// in a filled column is ignored, though the presenter is still told. [4, -1] with 7 tapped
        /// in column 1 gives [4, 7]; then 4 in column 0 gives [-1, 7].
        /// </summary>
        public virtual void TapNumberInColumn(int tappedNumber, int tappedColumn)
        {
            if (CanSelect(tappedNumber, tappedColumn))
            {
                // Columns up to this one that the list does not hold yet are added empty first.
                while (ViewModel.SelectedNumbers.Count <= tappedColumn)
                    ViewModel.SelectedNumbers.Add(noNumberSelected);
                ViewModel.SelectedNumbers[tappedColumn] = tappedNumber;
            }
            else if (NumberAlreadySelected(tappedNumber, tappedColumn))
            {
                ViewModel.SelectedNumbers[tappedColumn] = noNumberSelected;
            }

            Presenter.OnNumbersPicked(ViewModel.SelectedNumbers);
        }

        private bool NumberAlreadySelected(int tappedNumber, int tappedColumn)
        {
            // Reached only when the column exists and holds a digit, since CanSelect was false.
            return ViewModel.SelectedNumbers[tappedColumn] != noNumberSelected &&
                   ViewModel.SelectedNumbers[tappedColumn] == tappedNumber;
        }

        protected bool CanSelect(int number, int tappedColumn)
        {
            return !HasNumberSelectedInColumn(tappedColumn);
        }

        private bool HasNumberSelectedInColumn(int column)
        {
            if (ViewModel.SelectedNumbers.Count <= column)
            {
                return false;
            }

            return !(ViewModel.SelectedNumbers[column] == noNumberSelected);
        }

        public bool IsNumberSelected(int number)
        {
            // Looks across all columns, not at one column.
            return ViewModel.SelectedNumbers.Contains(number);
        }

        public void ClearSelectedNumbers()
        {
            ViewModel.SelectedNumbers.Clear();
        }
    }
}
