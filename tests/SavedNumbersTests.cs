/*
 * Saves four tickets through the builder presenters (a LottoMax played with its secondary game, a
 * main-only Lotto649, an auto-picked Pick2 and a Classic lotto pack), then checks
 * SavedNumbersPresenter's listing, per-game filters, deletion and persistence across a restart on
 * the same DeviceStorage. SavedNumbersView turns each listing into one string per ticket, so order
 * and formatting are compared as text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Presentation;
using Xunit;

namespace Tests
{
    public class SavedNumbersTests
    {
        class SavedNumbersView : ISavedNumbersView
        {
            /// <summary>
            /// Replaced on every DisplaySavedNumbers call, so it always holds the latest listing.
            /// </summary>
            public List<string> Lines;
            /// <summary>
            /// Each line is name, total cost, background colour and logo, separated by spaces.
            /// </summary>
            public void DisplaySavedNumbers(List<ISavedNumberViewModel> viewModels) =>
                Lines = viewModels.Select(v => $"{v.Name} {v.TotalCost} {v.BackgroundColour} {v.Logo}").ToList();
        }

        /// <summary>A lotto ticket built through the builder screens and saved from the QR screen.</summary>
        static void SaveLotto(IUseCases useCases, BoardSelectionGameViewModel game, BoardSelectionGameViewModel selected, string name, params int[] taps)
        {
            var screen = new BuilderScreen();
            // Resetting first keeps boards and numbers from the previous saved ticket out of this
            // one.
            new PurchaseMainSelectionPresenter(useCases).ResetTicketModel();
            // game is the view model the board screen opens with, and selected is what
            // OnGameSelected receives; one built from MainGame alone has no secondary game.
            new BoardSelectionPresenter(screen, useCases, game).OnGameSelected(selected);
            screen.PickNumbers(useCases, game, taps);
            // No extras and one draw, so the saved cost is the board cost alone: $7.00 for the
            // LottoMax board played with its secondary game, and $3.00 for the main-only Lotto649
            // board.
            screen.Finish(useCases, extras: 0, draws: 1, name);
        }

        [Fact]
        public async Task SavedTicketsAndPacksAreListedByNameFilteredDeletedAndKeptAcrossStarts()
        {
            using var app = await TestApp.StartAsync();
            var main = new PurchaseMainSelectionPresenter(app.UseCases);
            var max = main.GetLottoMaxBoardSelectionViewModel();
            var six49 = main.GetLotto649BoardSelectionViewModel();
            SaveLotto(app.UseCases, max, max, "b max", 1, 2, 3, 4, 5, 6, 7);
            SaveLotto(app.UseCases, six49, new BoardSelectionGameViewModel(six49.MainGame), "A six", 1, 2, 3, 4, 5, 6);
            var screen = new BuilderScreen();
            var pick = new BoardSelectionPickPresenter(screen, app.UseCases);
            pick.OnGameSelected(Game.Pick2);
            var numbers = new NumberSelectionPresenter(screen, app.UseCases, pick.GetViewModelForGame(Game.Pick2));
            // Pick2 digits come from its auto pick, so no digits are tapped.
            numbers.OnPickGameAutoPickTapped(true);
            numbers.OnNextTapped(false);
            screen.Finish(app.UseCases, extras: 0, draws: 1, "c pick");
            var packs = new LottoPackSelectionPresenter(app.UseCases);
            var classic = packs.GetPacks().Single(p => p.Name == "Classic Pack");
            packs.OnLottoPackSelected(classic);
            // The pack is saved from its own QR presenter rather than through Finish, and it lists
            // at $10.00.
            new LottoPackQRGenerationPresenter(screen, app.UseCases, classic).SaveCurrentQRWithName("D pack");
            var view = new SavedNumbersView();
            var presenter = new SavedNumbersPresenter(view, app.UseCases);

            presenter.FetchSavedTickets();
            // The list is sorted by name without regard to case: A, b, c, D.
            Assert.Equal(new[]
            {
                "A six $3.00 #06559A ticketbuilder_header_logo_six49",
                "b max $7.00 #76B82A saved_numbers_ticket_lmax",
                "c pick $2.00 #5EBFB6 ticketbuilder_header_logo_pick2",
                "D pack $10.00 #203D50 ticketbuilder_header_logo_lotto_pack",
            }, view.Lines);
            // Each game filter leaves exactly one ticket, matched by the start of its line.
            foreach (var (filter, name) in new[] { (Game.WesternMax, "b max"), (Game.Western649, "A six"), (Game.Pick, "c pick"), (Game.LottoPack, "D pack") })
            {
                presenter.FetchSavedTickets(filter);
                Assert.StartsWith(name + " $", Assert.Single(view.Lines));
            }
            // The filter choices offered, in this order.
            Assert.Equal(new[] { "No Game", "Lotto Max", "Lotto 6/49", "Daily Grand", "Keno", "Pick", "Lotto Pack" },
                presenter.GetAvailableSavedNumbersGames().Select(g => g.GameName));
            // The view is expected to refresh under the last filter used, LottoPack, which is now
            // empty.
            presenter.DeleteSavedPackTicket("D pack");
            Assert.Empty(view.Lines);
            // Switching to the Pick filter first makes the refresh after deleting "c pick" empty
            // as well.
            presenter.FetchSavedTickets(Game.Pick);
            presenter.DeleteSavedTicket("c pick");
            Assert.Empty(view.Lines);

            using var again = await TestApp.StartAsync(app.Device.DeviceStorage);
            new SavedNumbersPresenter(view, again.UseCases).FetchSavedTickets();
            // Only the names, the first two words of each line, are compared: both deletions
            // persisted and the two lotto tickets remain.
            Assert.Equal(new[] { "A six", "b max" }, view.Lines.Select(l => string.Join(" ", l.Split(' ').Take(2))));
        }
    }
}
