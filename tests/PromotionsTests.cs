/*
 * Runs PromotionsPresenter on two starts sharing one DeviceStorage: the first start shows the
 * first promotion whose dates cover today, and the second start on the same day shows none.
 */
using System;
using System.Threading.Tasks;
using ConsoleHost;
using Presentation;
using Xunit;

namespace Tests
{
    public class PromotionsTests
    {
        class PromotionView : IPromotionView
        {
            public PromotionViewModel Promotion;
            public int NoPromotion;
            public void DisplayPromotion(PromotionViewModel promo) => Promotion = promo;
            public void DisplayNoPromotion() => NoPromotion++;
            public void ShowGenericErrorScreen() { }
            public void ShowConnectionError() { }
            public void ShowSpinner() { }
            public void HideSpinner() { }
        }

        [Fact]
        public async Task PromotionsOutsideTheirDatesAreSkippedAndTheFirstCurrentOneShowsOnceWithinItsFrequency()
        {
            var storage = new DeviceStorage();
            // A launch is recorded before each start, as a launching app would do.
            storage.RecordAppLaunch(DateTime.Now);
            var view = new PromotionView();
            using (var app = await TestApp.StartAsync(storage))
            {
                await new PromotionsPresenter(app.UseCases, view).FetchPromotionAsync();

                // The expired and the future promotion listed before it are skipped.
                Assert.Equal("extra-every-day", view.Promotion.Id);
                // The image URI is the server's BaseUri, then cms/promotions/, then the promotion
                // id with .png.
                Assert.Equal(app.Server.BaseUri + "cms/promotions/extra-every-day.png", view.Promotion.Image.ToString());
                Assert.Equal(0, view.NoPromotion);
            }

            // The next launch, the same day: the cache in device storage holds it back.
            storage.RecordAppLaunch(DateTime.Now);
            using (var again = await TestApp.StartAsync(storage))
            {
                // Cleared so that a null value afterwards shows DisplayPromotion was not called on
                // this start.
                view.Promotion = null;
                await new PromotionsPresenter(again.UseCases, view).FetchPromotionAsync();

                Assert.Null(view.Promotion);
                // NoPromotion counts calls on the shared view and was 0 after the first start, so
                // 1 means exactly one no-promotion call here.
                Assert.Equal(1, view.NoPromotion);
            }
        }
    }
}
