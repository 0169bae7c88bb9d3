/*
 * Keno board selection view that receives the formatted total cost and wager text.
 */
namespace Presentation
{
    public interface IBoardSelectionKenoView
    {
        void UpdateTotalCost(string cost);
        void SetWager(string wager);
    }
}
