/*
 * Win tracker view: shows winner view models, a general error or a connection error.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IWinTrackerView
    {
        void DisplayWinTracker(List<WinnerViewModel> viewModels);

        void DisplayWinTrackerError();

        void DisplayWinTrackerConnectionError();
    }
}
