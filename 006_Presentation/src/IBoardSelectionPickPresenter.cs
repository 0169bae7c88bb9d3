/*
 * Pick board selection presenter: per-game view models, wager picker, play type, game and wager
 * choices, and restoring a selection.
 */
using Domain;

namespace Presentation
{
    public interface IBoardSelectionPickPresenter
    {
        BoardSelectionGameViewModel GetViewModelForGame(Game game);

        PickerComponentViewModel WagerPickerViewModel { get; }

        void OnPlayTypeSelected(PickPlayType playType);

        void OnGameSelected(Game game);

        void OnWagerSelected(int wager);

        void RestoreSelection();
    }
}
