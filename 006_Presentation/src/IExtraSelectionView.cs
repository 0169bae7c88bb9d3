/*
 * Extra selection view: shows total cost text and sets the selected extra count.
 */
namespace Presentation
{
    public interface IExtraSelectionView
    {
        void UpdateTotalCost(string total);

        void SetExtraSelection(int value);
    }
}
