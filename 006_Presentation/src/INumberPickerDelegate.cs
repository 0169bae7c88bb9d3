/*
 * Number picker callbacks: tap a number, query its selection, clear all selections.
 */
namespace Presentation
{
    public interface INumberPickerDelegate
    {
        void TapNumber(int tappedNumber);

        bool IsNumberSelected(int number);

        void ClearSelectedNumbers();
    }
}
