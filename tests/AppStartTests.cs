using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ConsoleHost;
using Domain;
using Initialisation;
using Newtonsoft.Json.Linq;
using Presentation;
using Xunit;

namespace Tests
{
    public class AppStartTests
    {
        /// <summary>
        /// JackpotsView keeps whatever the presenter hands it in public fields so the asserts can
        /// read it, and a later call overwrites an earlier one.
        /// </summary>
        class JackpotsView : IJackpotsView
        {
            public List<JackpotViewModel> Jackpots;
            public string LastUpdated;
            public bool ConnectionError, GenericError;
            public void DisplayJackpots(List<JackpotViewModel> jackpotViewModels) => Jackpots = jackpotViewModels;
            public void DisplayLastUpdatedTime(string date) => LastUpdated = date;
            public void ShowGenericErrorScreen() => GenericError = true;
            public void ShowConnectionError() => ConnectionError = true;
        }

        [Fact]
        public async Task StartUpFetchesAClientIdSavesTheEnvironmentAndLoadsTheFlags()
        {
            using var app = await TestApp.StartAsync();

            var saved = JObject.Parse(app.Device.Storage.GetSavedEnvironment());
            Assert.Equal(app.Server.BaseUri, (string)saved["BaseUri"]);
            Assert.Matches("^[0-9a-f]{32}$", (string)saved["ClientId"]);
            // The flags are read straight from the embedded FeatureToggleConfig.json resource
            // rather than from the app, so this checks that the embedded file turns lotto packs
            // on.
            var flags = new StaticFeatureToggleConfig(new EmbeddedTextFileIO<StaticFeatureToggleConfig>()).ReadConfiguration("Initialisation.FeatureToggleConfig.json");
            Assert.True(new FeatureDecisions(new FeatureRouter(flags)).AreLottoPacksEnabled());
        }

        [Fact]
        public async Task AGarbledSavedEnvironmentFallsBackToProductionAndStartUpFinishes()
        {
            var storage = new DeviceStorage();
            // A value that cannot be parsed as JSON is stored, and start-up is expected to finish
            // with the environment named "PROD".
            storage.UpdateEnvironment("{not json");
            // Offline, so the production address is never called.
            var device = new ConsoleDevice(storage) { Connected = false, Print = _ => { } };

            // Context is static, so the Context.UseCases read below are the ones built for this
            // device.
            await Context.InitialiseAsync(device);

            Assert.Equal("PROD", Context.UseCases.GetCurrentEnvironment().Name);
        }

        [Fact]
        public async Task HomeShowsTheCarouselAndTheStandInsJackpotsAndLogsTaps()
        {
            using var app = await TestApp.StartAsync();
            var view = new JackpotsView();

            var games = new HomePresenter(app.UseCases).GetAvailableGames();
            await new JackpotsPresenter(view, app.UseCases, new HomeJackpotsPresenterAdapter()).GetJackpotsAsync();
            // The order matters: the carousel tap is logged before the scanner tab, and the last
            // assert expects exactly those two actions as the final two events, in that order.
            new HomePresenter(app.UseCases).LogCarouselGameTap(Game.LottoMax);
            new TabBarPresenter(app.UseCases).LogTabBarEventScanner();

            Assert.Contains(games, g => g.GameName == "Lotto Max" && g.LogoName == "home_lmax");
            Assert.Equal(8, games.Count);
            var max = view.Jackpots.Single(j => j.Game == Game.LottoMax);
            Assert.Equal("$70,000,000", max.Amount);
            Assert.Equal("Plus 3 MAXMILLIONS*", max.SubDrawText);
            Assert.Equal("Tuesday, December 15, 2026", max.Date);
            // The Poker Lotto amount is expected without a dollar sign, unlike Lotto Max's
            // "$70,000,000".
            Assert.Equal("243,611", view.Jackpots.Single(j => j.Game == Game.PokerLotto).Amount);
            Assert.Equal(6, view.Jackpots.Count);
            // This is the failure text that the offline test expects, so not seeing it here shows
            // that the fetch succeeded.
            Assert.NotEqual("Unable to update next Jackpot information.", view.LastUpdated);
            Assert.Equal(new[] { "home_lottomax", "home_ticketscanner" }, app.Device.Events.Select(e => e.Event.Action).TakeLast(2));
        }

        [Fact]
        public async Task OfflineJackpotsShowTheConnectionError()
        {
            using var app = await TestApp.StartAsync();
            // The device goes offline only after a successful start, so just the jackpot fetch
            // runs without a connection, and it must give the connection error and not the generic
            // one.
            app.Device.Connected = false;
            var view = new JackpotsView();

            await new JackpotsPresenter(view, app.UseCases, new HomeJackpotsPresenterAdapter()).GetJackpotsAsync();

            Assert.True(view.ConnectionError);
            Assert.False(view.GenericError);
            Assert.Equal("Unable to update next Jackpot information.", view.LastUpdated);
        }

        [Fact]
        public async Task AServiceMessageIsShownOnceAcrossStarts()
        {
            // One storage is shared by both starts so that what the first start records about
            // shown messages is still there for the second.
            var storage = new DeviceStorage();
            using (var app = await TestApp.StartAsync(storage))
            {
                new PurchaseMainSelectionPresenter(app.UseCases).FetchTicketBuilderServiceNotifications();
                // The fetch is not awaited, so the loop polls up to 50 times at 50 ms (about 2.5
                // s) until a message turns up.
                for (var i = 0; i < 50 && app.Device.Messages.Count == 0; i++) { await Task.Delay(50); }
                Assert.Equal("Holiday draw schedule: no draws on December 25.", app.Device.Messages.Single().Message);
            }

            using (var again = await TestApp.StartAsync(storage))
            {
                new PurchaseMainSelectionPresenter(again.UseCases).FetchTicketBuilderServiceNotifications();
                // The second start waits a fixed 500 ms and then expects no message at all,
                // because the same storage already saw it shown.
                await Task.Delay(500);
                Assert.Empty(again.Device.Messages);
            }
        }
    }
}
