/*
 * Listener told when a board selection game view model is selected.
 */
namespace Presentation
{
    public interface IGameSelectionListener
    {
        void GameSelected(BoardSelectionGameViewModel game);
    }
}
