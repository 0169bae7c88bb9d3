/*
 * Fetches the stores near the given coordinates through the store locator use case, converts them
 * with the adapter and hands the result to the view. The fetch, conversion and display run inside
 * the base class's TryAsync.
 */
using System;
using Domain;
using System.Threading.Tasks;

namespace Presentation
{
    public class StoreLocatorPresenter : BasePresenter, IStoreLocatorPresenter
    {
        private IStoreLocatorView view;
        private IStoreLocatorUseCase storeLocatorUseCase;
        private IStoreLocatorPresenterAdapter adapter;

        public StoreLocatorPresenter(IStoreLocatorView view, IUseCases useCases, IStoreLocatorPresenterAdapter adapter = null) : base(view)
        {
            this.view = view;
            storeLocatorUseCase = useCases.StoreLocatorUseCase;
            // When no adapter is passed in, a default one is built with the kilometre formatter
            // and the store address formatter.
            this.adapter = adapter ?? new StoreLocatorPresenterAdapter(new DistanceFormatter(), new StoreAddressFormatter());
        }

        public async Task GetStoreLocationsAsync(string longitude, string latitude)
        {
            await TryAsync(async () =>
            {
                // The coordinates are passed on to the use case as the strings received, with no
                // parsing here.
                var storeLocations = await storeLocatorUseCase.GetStoreLocationsAsync(longitude, latitude);
                var viewModel = adapter.Convert(storeLocations);
                view.DisplayStores(viewModel);
            });
        }
    }
}
