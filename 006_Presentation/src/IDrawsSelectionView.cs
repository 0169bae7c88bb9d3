/*
 * Draws selection view: shows total cost text and sets the selected draw count.
 */
namespace Presentation
{
    public interface IDrawsSelectionView
    {
        void UpdateTotalCost(string total);

        void SetDrawSelection(int value);
    }
}
