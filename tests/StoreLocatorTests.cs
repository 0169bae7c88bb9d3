/*
 * Checks StoreLocatorPresenter's nearest-store list for a fixed point against the StubServer's
 * stores: its distance and address formatting, its spinner and error handling offline, and that
 * store objects compare and hash by value.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Presentation;
using Xunit;

namespace Tests
{
    public class StoreLocatorTests
    {
        class StoreLocatorView : IStoreLocatorView
        {
            public StoreLocatorViewModel Stores;
            /// <summary>
            /// Spinning follows the last ShowSpinner or HideSpinner call, so false at the end means
            /// the spinner was hidden.
            /// </summary>
            public bool ConnectionError, GenericError, Spinning;
            public void DisplayStores(StoreLocatorViewModel viewModel) => Stores = viewModel;
            public void ShowGenericErrorScreen() => GenericError = true;
            public void ShowConnectionError() => ConnectionError = true;
            public void ShowSpinner() => Spinning = true;
            public void HideSpinner() => Spinning = false;
        }

        [Fact]
        public async Task StoreLocatorShowsTheNearestStoresNearestFirstWithDistancesAndAddresses()
        {
            using var app = await TestApp.StartAsync();
            var view = new StoreLocatorView();

            // Coordinates are passed as strings, longitude first, which matches the nearest
            // store's Longitude of -97.1384 asserted below.
            await new StoreLocatorPresenter(view, app.UseCases).GetStoreLocationsAsync("-97.1400", "49.8960");

            var stores = view.Stores.Stores;
            // Stores come nearest first, and a whole distance prints without decimals, as "7 Km".
            Assert.Equal(new[] { "0.2 Km", "1.6 Km", "5.1 Km", "7 Km", "98.1 Km" }, stores.Select(s => s.Distance));
            Assert.Equal("Maple Corner Variety, 120 Front St, Riverton", stores[0].ShortAddress);
            // The long form puts each part on its own line, followed by ",\n", and adds the postal
            // code that the short form leaves out.
            Assert.Equal("Maple Corner Variety,\n120 Front St,\nRiverton,\nR1A 1A1", stores[0].LongAddress);
            Assert.Equal(-97.1384, stores[0].Longitude);
            Assert.Equal("9 Lakeview Rd, Pine Falls", stores[4].ShortAddress);
            // The expected label is built from today's date in the same format.
            Assert.Equal($"Last Updated: {DateTime.Now:MMMM d, yyyy}", view.Stores.DateLastUpdated);
            Assert.False(view.Spinning);

            // The same stores fetched again are equal and hash alike, so a set holds each once.
            var again = new StoreLocatorView();
            await new StoreLocatorPresenter(again, app.UseCases).GetStoreLocationsAsync("-97.1400", "49.8960");
            // Union keeps five of the ten view models only if equal stores also give equal hash
            // codes.
            Assert.Equal(5, stores.Union(again.Stores.Stores).Count());
            // The domain store objects returned by StoreLocatorUseCase are checked the same way.
            var fetched = (await app.UseCases.StoreLocatorUseCase.GetStoreLocationsAsync("-97.1400", "49.8960")).Stores;
            Assert.Equal(5, fetched.Union((await app.UseCases.StoreLocatorUseCase.GetStoreLocationsAsync("-97.1400", "49.8960")).Stores).Count());
        }

        [Fact]
        public async Task OfflineStoreLocatorShowsTheConnectionError()
        {
            using var app = await TestApp.StartAsync();
            app.Device.Connected = false;
            var view = new StoreLocatorView();

            await new StoreLocatorPresenter(view, app.UseCases).GetStoreLocationsAsync("-97.1400", "49.8960");

            // Offline shows the connection error rather than the generic one, and no stores are
            // displayed.
            Assert.True(view.ConnectionError);
            Assert.False(view.GenericError);
            Assert.Null(view.Stores);
            Assert.False(view.Spinning);
        }
    }
}
