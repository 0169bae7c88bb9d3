/*
 * Exercises the widget config round trip: an id with no saved config yields null, a serialized
 * jackpot view model saved under the id makes the id-based presenter call return that game's
 * jackpot, and deleting the config brings null back. The stored value is Newtonsoft.Json text,
 * which is read back here with DeserializeObject to check the game.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Newtonsoft.Json;
using Presentation;
using Xunit;

namespace Tests
{
    public class WidgetTests
    {
        [Fact]
        public async Task AWidgetShowsTheJackpotOfTheGameInItsSavedConfig()
        {
            using var app = await TestApp.StartAsync();
            var widgets = app.UseCases.WidgetsUseCase;
            var presenter = new WidgetJackpotPresenter(app.UseCases, new WidgetJackpotPresenterAdapter());

            // Widget id 7 has nothing saved yet, so the lookup returns null rather than throwing.
            Assert.Null(await presenter.GetJackpotViewModelAsync(7));
            var max = await presenter.GetJackpotViewModelAsync(Game.LottoMax);
            widgets.SaveWidgetConfig(7, JsonConvert.SerializeObject(max));
            var configured = await presenter.GetJackpotViewModelAsync(7);
            var sideBySide = await presenter.GetSideBySideJackpotViewModelsAsync();

            Assert.Equal(Game.LottoMax, JsonConvert.DeserializeObject<JackpotViewModel>(widgets.GetWidgetConfig(7)).Game);
            Assert.Equal(("$70,000,000", "+3 MAXMILLIONS", "*exact match only", "logo_lmax", "banner_lmax", "Tuesday, December 15, 2026"),
                (configured.Amount, configured.SubDrawText, configured.AdditionalText, configured.LogoName, configured.BackgroundName, configured.Date));
            // The side-by-side call returns exactly these two games, in this order.
            Assert.Equal(new[] { Game.LottoMax, Game.Lotto649 }, sideBySide.Select(j => j.Game));
            Assert.Equal(("$12,000,000", "+1 Guaranteed $1 Million"), (sideBySide[1].Amount, sideBySide[1].SubDrawText));
            Assert.Equal("", (await presenter.GetJackpotViewModelAsync(Game.WesternMax)).SubDrawText);
            widgets.DeleteWidgetConfig(7);
            Assert.Null(widgets.GetWidgetConfig(7));
            Assert.Null(await presenter.GetJackpotViewModelAsync(7));
        }
    }
}
