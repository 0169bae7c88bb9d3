using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public interface IWinningNumbersPresenterAdapter
    {
        /// <summary>
        /// Converts use case results into the view models for this screen.
        /// </summary>
        WinningNumbersViewModel Convert(WinningNumbers winningNumbers);

        /// <summary>
        /// Conversion for a single pick game result.
        /// </summary>
        WinningNumbersViewModel ConvertPick(WinningNumbers winningNumbers);

        /// <summary>
        /// Converts raw draw dates into view models.
        /// </summary>
        List<DrawDateViewModel> Convert(List<System.DateTime> drawDates);

        List<WinnerViewModel> Convert(TrackedWinners winners);

        /// <summary>
        /// Combines a list of pick game results into one view model.
        /// </summary>
        PickWinningNumbersViewModel ConvertPickWinningNumbers(List<WinningNumbers> winningNumbers);

        /// <summary>
        /// The presenter writes banners into these items by matching on Game.
        /// </summary>
        List<WinningNumbersGameViewModel> Convert(List<Game> games);

        /// <summary>
        /// Combines several Keno draws into one view model.
        /// </summary>
        KenoWinningNumbersViewModel ConvertKenoWinningNumbers(List<WinningNumbers> useCaseResult);

        List<WinningNumbersBannerViewModel> ConvertBanners(List<WinningNumbersBanner> banners);
    }

    /// <summary>
    /// The banner conversion on its own, for use without the rest of the adapter.
    /// </summary>
    public interface IWinningNumbersPresenterBannerAdapter
    {
        List<WinningNumbersBannerViewModel> ConvertBanners(List<WinningNumbersBanner> banners);
    }
}
