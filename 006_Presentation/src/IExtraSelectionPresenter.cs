/*
 * Extra selection presenter: prize and cost text, selectable extra options, and restoring a prior
 * selection.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IExtraSelectionPresenter : IExtraSelectionDelegate
    {
        string       ExtraPrizeText { get; }
        string       ExtraCostText { get; }

        List<int> GenerateExtraSelectionOptions();
        void RestoreExtraSelection();
    }
}
