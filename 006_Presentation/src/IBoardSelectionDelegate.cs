/*
 * Callback for board count changes, plus logging of adding or removing boards.
 */
namespace Presentation
{
    public interface IBoardSelectionDelegate
    {
        void OnBoardsChanged(int boards);

        void LogAddingBoards();

        void LogRemovingBoards();
    }
}
