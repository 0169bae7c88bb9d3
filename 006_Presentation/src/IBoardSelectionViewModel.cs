/*
 * Game and board selector view model that adds a per-board cost.
 */
namespace Presentation
{
    public interface IBoardSelectionViewModel : IGameSelectorGame, IBoardSelectorGame
    {
        decimal CostPerBoard { get; }
    }
}
