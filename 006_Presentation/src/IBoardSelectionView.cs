/*
 * Board selection view: board range, total cost text, current count and selected game.
 */
namespace Presentation
{
    public interface IBoardSelectionView
    {
        void SetupMaxBoards(int min, int max);
        void UpdateTotalCost(string total);
        void SetCurrentBoards(int count);
        void SetSelectedGame(BoardSelectionGameViewModel gameViewModel);
    }
}
