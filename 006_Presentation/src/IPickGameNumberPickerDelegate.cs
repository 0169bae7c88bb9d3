/*
 * Pick game picker callbacks: tap a number in a column, query its selection, clear selections.
 */
namespace Presentation
{
    public interface IPickGameNumberPickerDelegate
    {
        void TapNumberInColumn(int tappedNumber, int tappedColumn);

        bool IsNumberSelected(int number);

        void ClearSelectedNumbers();
    }
}
