/*
 * Winning numbers screen view combining base, error, spinner, Keno, win tracker and banner views,
 * and showing winning numbers, draw dates and the game carousel.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IWinningNumbersView : IBaseView, IErrorHandlingView, ILoadingView, IKenoView, IWinTrackerView, IJackpotBannerView
    {
        void DisplayWinningNumbers(BaseWinningNumbersViewModel viewModel);

        void DisplayDrawDates(List<DrawDateViewModel> viewModels);

        void DisplayGameCarousel(List<WinningNumbersGameViewModel> viewModels);
    }
}
