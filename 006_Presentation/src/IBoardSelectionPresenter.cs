/*
 * Board selection presenter: board and combo play callbacks, game choice, and restoring prior
 * boards.
 */
namespace Presentation
{
    public interface IBoardSelectionPresenter : IBoardSelectionDelegate, IComboPlaySelectorDelegate
    {
        void OnGameSelected(BoardSelectionGameViewModel boardSelectionGameViewModel);

        void RestorePreviousBoardSelection();
    }
}
