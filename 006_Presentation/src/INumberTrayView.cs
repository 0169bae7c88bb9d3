/*
 * Tray view updated with the current numbers and told when selection finishes.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface INumberTrayView
    {
        void UpdateNumberTray(List<int> numbers);

        void DidFinishSelection(List<int> selectedNumbers);
    }
}
