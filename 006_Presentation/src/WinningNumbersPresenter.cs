/*
 * Loads winning-numbers data through the use cases' WinningNumbersUseCase, converts each result
 * with the adapter, and hands the resulting view model to the view. Setup first builds
 * AvailableGames, then attaches banners to matching games, then shows the carousel. Each fetch
 * runs inside a base-class Try wrapper; the banner, win tracker and Keno calls also pass handlers
 * that show a specific error and hide the spinner. The draw-date variants fetch numbers without a
 * date and display the draw dates before the numbers. Tap logging sends fixed or game-derived
 * analytics event names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public interface IWinningNumbersPresenter
    {
        List<WinningNumbersGameViewModel> AvailableGames { get; }

        Task GetWinningNumbersAsync(string gameName, string date);

        Task GetPickFamilyWinningNumbersAndDrawDatesAsync();
        Task GetPickFamilyWinningNumbersAsync(string date);

        Task GetKenoWinningNumbersAsync(int drawNumber, int numberOfDraws);

        Task GetWinningNumbersAndDrawDatesAsync(string gameName);

        Task GetWinTrackerAsync();

        Task GetBannersAsync();

        Task SetupPresenter();
        
        void LogCarouselGameTap(Game game);
        void LogWinTrackerTap();
    }

    public class WinningNumbersPresenter : BasePresenter, IWinningNumbersPresenter
    {
        readonly IWinningNumbersView              view;
        readonly IUseCases                        useCases;
        readonly IWinningNumbersPresenterAdapter adapter;

        /// <summary>
        /// In this class it is set only by SetupPresenter; GetBannersAsync looks games up in it, so
        /// it must be filled first or that lookup fails on null.
        /// </summary>
        public List<WinningNumbersGameViewModel> AvailableGames { get; internal set; }

        public WinningNumbersPresenter(IWinningNumbersView view, IUseCases useCases, IWinningNumbersPresenterAdapter adapter = null)
            : base(view)
        {
            this.view     = view;
            this.useCases = useCases;
            // When no adapter is injected, a WinningNumbersPresenterAdapter built with a null
            // argument is used.
            this.adapter  = adapter ?? new WinningNumbersPresenterAdapter(null);
        }

        /// <summary>
        /// Order matters: games must exist before banners are matched to them, and the carousel is
        /// displayed only after the banner fetch has finished, so its list already carries any
        /// banners attached.
        /// </summary>
        public async Task SetupPresenter()
        {
            AvailableGames = GetAvailableGames();
            await GetBannersAsync();
            view.DisplayGameCarousel(AvailableGames);
        }

        public async Task GetBannersAsync()
        {
            await TryAsync(async () =>
            {
                var banners = await useCases.WinningNumbersUseCase.GetBannersAsync();
                foreach (var banner in adapter.ConvertBanners(banners))
                {
                    // First throws InvalidOperationException when a banner's Game has no matching
                    // available game; if several banners share a Game, the last one assigned wins.
                    AvailableGames.First(g => g.Game == banner.Game).Banner = banner;
                }
                // The whole list is refreshed, not only the games that received a banner.
                view.RefreshGameCarouselBanners(AvailableGames);
            }, e =>
            {
                // Handler passed to TryAsync for failures: reports the banner error and hides the
                // spinner; banners attached before the failure stay on AvailableGames.
                view.HandleBannerError();
                view.HideSpinner();
            });
        }

        /// <summary>
        /// Synchronous: reads the available games from the use case and converts them to carousel
        /// view models.
        /// </summary>
        List<WinningNumbersGameViewModel> GetAvailableGames()
        {
            var availableGames = useCases.WinningNumbersUseCase.GetWinningNumbersAvailableGames();
            return adapter.Convert(availableGames);
        }

        /// <summary>
        /// Fetches one game's numbers for the given date string and displays the converted view
        /// model; no failure handler is passed to TryAsync here.
        /// </summary>
        public async Task GetWinningNumbersAsync(string gameName, string date)
        {
            await TryAsync(async () =>
            {
                var result = await useCases.WinningNumbersUseCase.GetWinningNumbersAsync(gameName, date);
                var viewModel = adapter.Convert(result);
                view.DisplayWinningNumbers(viewModel);
            });
        }

        public async Task GetWinningNumbersAndDrawDatesAsync(string gameName)
        {
            await TryAsync(async () =>
            {
                // A null date is passed, and the returned result's own Game and Date then drive
                // the draw date list.
                var result = await useCases.WinningNumbersUseCase.GetWinningNumbersAsync(gameName, null);
                // Draw dates are shown before the numbers; if GetDrawDates throws, the numbers are
                // not displayed.
                FetchDrawDates(result);
                var viewModel = adapter.Convert(result);
                view.DisplayWinningNumbers(viewModel);
            });
        }

        /// <summary>
        /// Looks up draw dates synchronously for the result's Game and Date, then converts and
        /// displays them.
        /// </summary>
        void FetchDrawDates(WinningNumbers winningNumbers)
        {
            var dates          = useCases.WinningNumbersUseCase.GetDrawDates(winningNumbers.Game, winningNumbers.Date);
            var dateViewModels = adapter.Convert(dates);
            view.DisplayDrawDates(dateViewModels);
        }

        public async Task GetPickFamilyWinningNumbersAndDrawDatesAsync()
        {
            await TryAsync(async () =>
            {
                // Null date, as in the single-game draw-date variant.
                var result = await useCases.WinningNumbersUseCase.GetPickFamilyWinningNumbersAsync(null);
                // Draw dates come from the first result only; First throws
                // InvalidOperationException on an empty result, so neither dates nor numbers reach
                // the view.
                FetchDrawDates(result.First());
                // The whole result list is converted into one Pick view model.
                var viewModel = adapter.ConvertPickWinningNumbers(result);
                view.DisplayWinningNumbers(viewModel);
            });
        }

        /// <summary>
        /// Pick family numbers for a chosen date, without refreshing the draw dates.
        /// </summary>
        public async Task GetPickFamilyWinningNumbersAsync(string date)
        {
            await TryAsync(async () =>
            {
                var result    = await useCases.WinningNumbersUseCase.GetPickFamilyWinningNumbersAsync(date);
                var viewModel = adapter.ConvertPickWinningNumbers(result);
                view.DisplayWinningNumbers(viewModel);
            });
        }

        /// <summary>
        /// Win tracker fetch with a handler typed to NoInternetConnectionException, which shows the
        /// connection error, and a final handler that shows the general win tracker error; both
        /// hide the spinner.
        /// </summary>
        public async Task GetWinTrackerAsync()
        {
            await TryWithSpecificExceptionHandler(async () =>
                                                  {
                                                      var winners   = await useCases.WinningNumbersUseCase.GetWinTrackerAsync();
                                                      var viewModel = adapter.Convert(winners);
                                                      view.DisplayWinTracker(viewModel);
                                                  },
                                                  new ExceptionHandler<NoInternetConnectionException>(e =>
                                                  {
                                                      view.DisplayWinTrackerConnectionError();
                                                      view.HideSpinner();
                                                  }),
                                                  e =>
                                                  {
                                                      view.DisplayWinTrackerError();
                                                      view.HideSpinner();
                                                  });
        }

        /// <summary>
        /// Passes drawNumber and numberOfDraws to the use case and converts the returned list into
        /// one Keno view model; the handler typed to NoMultiDrawWinningNumbersResultsException
        /// shows the no-results error, the final handler shows the generic Keno error, and both
        /// hide the spinner.
        /// </summary>
        public async Task GetKenoWinningNumbersAsync(int drawNumber, int numberOfDraws)
        {
            await TryWithSpecificExceptionHandler(async () =>
            {
                var winningNumbersList = await useCases.WinningNumbersUseCase.GetKenoWinningNumbersAsync(drawNumber, numberOfDraws);
                var viewModel   = adapter.ConvertKenoWinningNumbers(winningNumbersList);
                view.DisplayWinningNumbers(viewModel);
            },
                                                  new ExceptionHandler<NoMultiDrawWinningNumbersResultsException>(e =>
                                                  {
                                                      view.DisplayKenoNoResultsError();
                                                      view.HideSpinner();
                                                  }),
                                                  e =>
                                                  {
                                                      view.DisplayKenoGenericError();
                                                      view.HideSpinner();
                                                  });
        }

        public void LogCarouselGameTap(Game tappedGame)
        {
            // The event name is "winning_" plus the lowercased enum name, so Game.Keno gives
            // "winning_keno".
            var logString = "winning_" + tappedGame.ToString().ToLower();
            useCases.AnalyticsLogEvent(logString);
        }

        public void LogWinTrackerTap()
        {
            // Fixed event name that does not depend on any game.
            useCases.AnalyticsLogEvent("winning_wintracker");
        }
    }
}
