/*
 * Drives WinningNumbersPresenter against a started TestApp and a view that records the last value
 * handed to each display method and a label for each error callback. Results flow only through the
 * view, so each test calls a presenter method and then reads Shown, DrawDates, Carousel, Refreshed
 * or Winners. Date-based lookups chain two calls: the first fills DrawDates, and an entry's
 * GetRequestStyle() result is passed back to fetch an older draw. An empty Errors list is how the
 * tests confirm that no error path ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Presentation;
using Xunit;

namespace Tests
{
    public class WinningNumbersTests
    {
        /// <summary>
        /// Each display method replaces its field, so only the most recent call is visible; the
        /// error callbacks append a label, so the order and count of errors can be checked.
        /// </summary>
        class WinningNumbersView : IWinningNumbersView
        {
            public BaseWinningNumbersViewModel Shown;
            public List<DrawDateViewModel> DrawDates;
            public List<WinningNumbersGameViewModel> Carousel, Refreshed;
            public List<WinnerViewModel> Winners;
            public List<string> Errors = new List<string>();
            public void DisplayWinningNumbers(BaseWinningNumbersViewModel viewModel) => Shown = viewModel;
            public void DisplayDrawDates(List<DrawDateViewModel> viewModels) => DrawDates = viewModels;
            public void DisplayGameCarousel(List<WinningNumbersGameViewModel> viewModels) => Carousel = viewModels;
            public void RefreshGameCarouselBanners(List<WinningNumbersGameViewModel> viewModels) => Refreshed = viewModels;
            public void DisplayWinTracker(List<WinnerViewModel> viewModels) => Winners = viewModels;
            public void HandleBannerError() => Errors.Add("banner");
            public void DisplayKenoNoResultsError() => Errors.Add("keno no results");
            public void DisplayKenoGenericError() => Errors.Add("keno");
            public void DisplayWinTrackerError() => Errors.Add("win tracker");
            public void DisplayWinTrackerConnectionError() => Errors.Add("win tracker connection");
            public void ShowGenericErrorScreen() => Errors.Add("generic");
            public void ShowConnectionError() => Errors.Add("connection");
            public void ShowSpinner() { }
            public void HideSpinner() { }
        }

        /// <summary>
        /// Returns the app inside a tuple, so callers dispose it themselves with using var _ = app;
        /// each test gets a fresh app, view and presenter.
        /// </summary>
        static async Task<(TestApp, WinningNumbersView, WinningNumbersPresenter)> StartAsync()
        {
            var app = await TestApp.StartAsync();
            var view = new WinningNumbersView();
            return (app, view, new WinningNumbersPresenter(view, app.UseCases));
        }

        [Fact]
        public async Task SetupPresenterShowsTheCarouselWithTextAndJackpotBanners()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;

            await presenter.SetupPresenter();

            Assert.Empty(view.Errors);
            // This checks for the same instance and not just equal contents: the list passed to
            // RefreshGameCarouselBanners is the one first displayed, so banner changes land on the
            // list the carousel already holds.
            Assert.Same(view.Carousel, view.Refreshed);
            Assert.Equal(new[] { "Lotto Max", "Lotto 6/49", "Daily Grand", "Western 649", "Poker Lotto", "Pick", "Keno", "Western Max" }, view.Carousel.Select(g => g.GameName));
            // Keno's banner is a text banner, while the first entry's is a jackpot banner; a wrong
            // banner type makes the cast throw and fails the test.
            Assert.Equal("Keno draws every night", ((WinningNumbersTextBannerViewModel)view.Carousel.Single(g => g.Game == Game.Keno).Banner).Text);
            Assert.Equal("$70,000,000", ((WinningNumbersJackpotBannerViewModel)view.Carousel[0].Banner).Amount);
            var poker = (WinningNumbersJackpotBannerViewModel)view.Carousel.Single(g => g.Game == Game.PokerLotto).Banner;
            Assert.Equal(("$243,611", "Dec 13, 2026 09:00:00p.m. CT"), (poker.Amount, poker.Date));
        }

        [Fact]
        public async Task EachGameShowsItsLatestDrawAndItsDrawDates()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;
            // Keyed by the display name the presenter takes as input; each entry pairs the
            // expected game and latest draw date text with the weekdays its draws may fall on, and
            // Game.PokerLotto allows every weekday.
            var games = new Dictionary<string, (Game Game, string Date, DayOfWeek[] Days)>
            {
                ["Lotto Max"] = (Game.LottoMax, "Friday, December 11, 2026", new[] { DayOfWeek.Tuesday, DayOfWeek.Friday }),
                ["Western Max"] = (Game.WesternMax, "Friday, December 11, 2026", new[] { DayOfWeek.Tuesday, DayOfWeek.Friday }),
                ["Lotto 6/49"] = (Game.Lotto649, "Saturday, December 12, 2026", new[] { DayOfWeek.Wednesday, DayOfWeek.Saturday }),
                ["Western 649"] = (Game.Western649, "Saturday, December 12, 2026", new[] { DayOfWeek.Wednesday, DayOfWeek.Saturday }),
                ["Daily Grand"] = (Game.DailyGrand, "Thursday, December 10, 2026", new[] { DayOfWeek.Monday, DayOfWeek.Thursday }),
                ["Poker Lotto"] = (Game.PokerLotto, "Saturday, December 12, 2026", Enum.GetValues<DayOfWeek>()),
            };
            var shown = new Dictionary<Game, WinningNumbersViewModel>();

            foreach (var game in games)
            {
                await presenter.GetWinningNumbersAndDrawDatesAsync(game.Key);
                var result = (WinningNumbersViewModel)view.Shown;
                // Keyed by the Game that the result reports, so the later checks also confirm that
                // each name mapped to the right game.
                shown[result.Game] = result;
                Assert.Equal((game.Value.Game, game.Value.Date), (result.Game, result.Date));
                // DrawDates[0], formatted with the long day-month-year pattern, must equal the
                // shown Date text, so the list starts with the draw currently displayed.
                Assert.Equal(game.Value.Date, view.DrawDates[0].Date.ToString("dddd, MMMM d, yyyy"));
                // Every listed date, not just the first, must fall on one of the game's draw days.
                Assert.All(view.DrawDates, d => Assert.Contains(d.Date.DayOfWeek, game.Value.Days));
            }

            Assert.Empty(view.Errors);
            var max = shown[Game.LottoMax];
            Assert.Equal(new[] { "03", "11", "19", "24", "33", "41", "48" }, max.MainDraw.Numbers);
            Assert.Equal("22", max.MainDraw.BonusNumber);
            Assert.Equal(("7/7", "Not Won", "0"), (max.MainDraw.Prizes[0].Category, max.MainDraw.Prizes[0].Value, max.MainDraw.Prizes[0].TotalWinners));
            // TotalWinners joins per-region winner counts with a comma and a newline; a category
            // nobody won shows Not Won and 0.
            Assert.Equal(("6/7", "$5,321.40", "2 MB,\n1 SASK"), (max.MainDraw.Prizes[2].Category, max.MainDraw.Prizes[2].Value, max.MainDraw.Prizes[2].TotalWinners));
            Assert.Equal(("6/7+", "Free Play", "213,456"), (max.MainDraw.Prizes[1].Category, max.MainDraw.Prizes[8].Value, max.MainDraw.Prizes[8].TotalWinners));
            Assert.Equal(("4075531", "$100,000.00"), (max.ExtraDraw.Number, max.ExtraDraw.Prizes[1].Value));
            // Checks the sub-draw group title, its draw count, and the first prize of the first
            // draw.
            Assert.Equal(("$1 Million Prizes", 3, "$1,000,000.00", "1 WPG"), (max.SubDraw.Title, max.SubDraw.Draws.Count, max.SubDraw.Draws[0].Prizes[0].Value, max.SubDraw.Draws[0].Prizes[0].TotalWinners));
            Assert.Equal("45126790-01", shown[Game.Lotto649].SubDraw.Draws.Single().Numbers.Single());
            var grand = shown[Game.DailyGrand];
            Assert.Equal("$1,000 A Day For Life", grand.MainDraw.Prizes[0].Value);
            Assert.Equal(("Bonus Draws", "1 CGY,\n1 REG"), (grand.BonusDraw.Title, grand.BonusDraw.Draws[1].Prizes[0].TotalWinners));
            // For this game BonusDraw is null rather than an empty group.
            Assert.Null(shown[Game.Western649].BonusDraw);
            Assert.Equal(("Royal Flush", "Not Won"), (shown[Game.PokerLotto].MainDraw.Prizes[0].Category, shown[Game.PokerLotto].MainDraw.Prizes[0].Value));
        }

        [Fact]
        public async Task AnOlderDrawDateFromTheListShowsThatDraw()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;
            await presenter.GetWinningNumbersAndDrawDatesAsync("Lotto Max");
            // DrawDates[1] is the entry after the latest draw; GetRequestStyle turns it into the
            // argument that the by-date presenter call expects.
            var older = view.DrawDates[1];

            await presenter.GetWinningNumbersAsync("Lotto Max", older.GetRequestStyle());

            var result = (WinningNumbersViewModel)view.Shown;
            Assert.Equal("Tuesday, December 8, 2026", result.Date);
            Assert.Equal(("$65,000,000.00", "1 BC"), (result.MainDraw.Prizes[0].Value, result.MainDraw.Prizes[0].TotalWinners));
        }

        [Fact]
        public async Task PickFamilyShowsPick2To4TogetherLatestAndByDate()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;

            await presenter.GetPickFamilyWinningNumbersAndDrawDatesAsync();
            var latest = (PickWinningNumbersViewModel)view.Shown;
            // The Pick family uses the same two-step pattern as single games, with one date
            // selecting Pick 2, 3 and 4 together.
            await presenter.GetPickFamilyWinningNumbersAsync(view.DrawDates[1].GetRequestStyle());
            var older = (PickWinningNumbersViewModel)view.Shown;

            Assert.Empty(view.Errors);
            Assert.Equal("Saturday, December 12, 2026", latest.Date);
            Assert.Equal(new[] { "4", "0" }, latest.Pick2ViewModel.MainDraw.Numbers);
            Assert.Equal(new[] { "7", "0", "3" }, latest.Pick3ViewModel.MainDraw.Numbers);
            Assert.Equal(new[] { "1", "9", "9", "5" }, latest.Pick4ViewModel.MainDraw.Numbers);
            // Category labels keep embedded newlines for layout, and entries such as Box: and
            // Straight/Box: sit among the prize rows.
            Assert.Equal(new[] { "Straight\n(exact order)", "Box:", "3-Way Box\n(any order)", "6-Way Box\n(any order)", "Straight/Box:" }, latest.Pick3ViewModel.MainDraw.Prizes.Take(5).Select(p => p.Category));
            Assert.Equal("Not Won", latest.Pick2ViewModel.MainDraw.Prizes[0].Value);
            // The first seven dates cover seven distinct weekdays, so the Pick family draws every
            // day.
            Assert.Equal(7, view.DrawDates.Take(7).Select(d => d.Date.DayOfWeek).Distinct().Count());
            Assert.Equal("Friday, December 11, 2026", older.Date);
            Assert.Equal(new[] { "9", "1" }, older.Pick2ViewModel.MainDraw.Numbers);
            Assert.Equal(new[] { "6", "2", "8", "3" }, older.Pick4ViewModel.MainDraw.Numbers);
        }

        [Fact]
        public async Task KenoShowsTheDrawsOfTheRange()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;

            // The arguments are a starting draw number and a count: 4519 with 2 gives draws 4519
            // and 4520.
            await presenter.GetKenoWinningNumbersAsync(4519, 2);

            var keno = (KenoWinningNumbersViewModel)view.Shown;
            Assert.Equal(new[] { 4519, 4520 }, keno.DrawNumberViewModels.Select(d => d.DrawNumber));
            // Each Keno draw carries 20 numbers, held as strings.
            Assert.Equal(20, keno.DrawNumberViewModels[0].Numbers.Count);
            Assert.Equal("1", keno.DrawNumberViewModels[0].Numbers[0]);
        }

        [Fact]
        public async Task KenoRangeWithoutDrawsShowsTheNoResultsError()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;

            // A range with no draws leaves Shown null and reports only the Keno no-results error,
            // not the generic Keno or connection error.
            await presenter.GetKenoWinningNumbersAsync(9000, 5);

            Assert.Null(view.Shown);
            Assert.Equal(new[] { "keno no results" }, view.Errors);
        }

        [Fact]
        public async Task WinTrackerShowsTheTrackedWinnersNewestFirst()
        {
            var (app, view, presenter) = await StartAsync();
            using var _ = app;

            await presenter.GetWinTrackerAsync();

            // Winners are listed newest first, so the order of locations is fixed.
            Assert.Equal(new[] { "Brandon, MB", "Calgary, AB", "Regina, SK" }, view.Winners.Select(w => w.Location));
            Assert.Equal(("Jackpot", "$198,337.40"), (view.Winners[2].Category, view.Winners[2].Prize));
            // StartsWith, so only the text up to the seconds is checked.
            Assert.StartsWith("Dec 12, 2026 06:42:05", view.Winners[0].Date);
        }
    }
}
