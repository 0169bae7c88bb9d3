/*
 * Walks the lotto pack flow: it reads the packs, selects one, renders its cost and QR into a
 * BuilderScreen, and saves it by name, then reads the saved ticket back through
 * TicketBuilderUseCase.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Presentation;
using Xunit;

namespace Tests
{
    public class LottoPackTests
    {
        [Fact]
        public async Task ASelectedPackGivesItsCostAndQrAndIsSavedUnderAName()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            var selection = new LottoPackSelectionPresenter(app.UseCases);

            Assert.True(new PurchaseMainSelectionPresenter(app.UseCases).LottoPacksAreEnabled());
            var packs = selection.GetPacks();
            Assert.Equal(new[] { "Super Pack", "Triple Pack", "Max Pack", "Classic Pack" }, packs.Select(p => p.Name));
            var triple = packs[1];
            Assert.Equal(new[] { Game.LottoMax, Game.Lotto649, Game.DailyGrand }, triple.Games.Select(g => g.Game.Game));
            selection.OnLottoPackSelected(triple);
            var qr = new LottoPackQRGenerationPresenter(screen, app.UseCases, triple);
            qr.SetTotalCost();
            qr.FetchGeneratedQR();

            // The pack total shows whole dollars, "$20", unlike the "$x.00" form that saved ticket
            // lists use.
            Assert.Equal("$20", screen.Total);
            // The QR lists the games as LottoMax, DailyGrand, Lotto649, which is not the pack's
            // own order, and key order matters because compact strings are compared.
            Assert.Equal("""{"gN":"TriplePack","bcID":3,"bvID":1,"cst":20,"games":["LottoMax","DailyGrand","Lotto649"]}""", BuilderScreen.Decode(screen.Qr).ToString(Newtonsoft.Json.Formatting.None));
            Assert.True(qr.SaveCurrentQRWithName("Weekend"));
            // Names are compared without regard to case, so "weekend" clashes with "Weekend" and
            // the call returns false without adding a second ticket.
            Assert.False(qr.SaveCurrentQRWithName("weekend"));
            var saved = Assert.IsType<SavedLottoPackTicket>(Assert.Single(app.UseCases.TicketBuilderUseCase.GetSavedTickets()));
            // Exactly one ticket is saved, and it keeps the given name, the pack's name, its cost
            // of 20 and its three games.
            Assert.Equal(("Weekend", "Triple Pack", 20, 3), (saved.Name, saved.LottoPack.Name, saved.LottoPack.Cost, saved.LottoPack.Games.Count));
        }
    }
}
