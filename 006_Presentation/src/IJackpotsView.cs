/*
 * Error-capable view showing jackpot view models and the last updated time.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IJackpotsView : IErrorHandlingView
    {
        void DisplayJackpots(List<JackpotViewModel> jackpotViewModels);

        void DisplayLastUpdatedTime(string date);
    }
}
