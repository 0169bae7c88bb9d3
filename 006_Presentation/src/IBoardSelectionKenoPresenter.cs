/*
 * Keno board selection presenter: wager picker data, wager and numbers choices, and restoring the
 * wager.
 */
namespace Presentation
{
    public interface IBoardSelectionKenoPresenter
    {
        PickerComponentViewModel WagerPickerViewModel { get; }

        void OnWagerSelected(int wager);
        void OnNumbersToPlaySelected(int numbers);

        void RestoreSelectedWager();
    }
}
