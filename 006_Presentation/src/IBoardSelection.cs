/*
 * Describes a game's board-count limits and the cost of each board.
 */
namespace Presentation
{
    public interface IBoardSelection
    {
        int     MaxBoards { get; set; }
        int     MinBoards { get; }
        decimal CostPerBoard { get; }
    }
}
