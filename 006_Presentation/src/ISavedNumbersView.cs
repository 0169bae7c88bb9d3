/*
 * View that displays saved number view models.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface ISavedNumbersView
    {
        void DisplaySavedNumbers(List<ISavedNumberViewModel> viewModels);
    }
}
