/*
 * Draws selection presenter that also supplies the list of selectable draw counts.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IDrawsSelectionPresenter : IDrawsSelectionDelegate
    {
        List<int> GetDrawsRange();
    }
}
