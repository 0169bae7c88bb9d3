/*
 * Maps the domain store list to the locator view model. It makes a last-updated header and one
 * display row per store, with distance and both address forms formatted by the injected
 * formatters.
 */
using System;
using Domain;

namespace Presentation
{
    public class StoreLocatorPresenterAdapter : IStoreLocatorPresenterAdapter
    {
        IDistanceFormatter distanceFormatter;
        readonly IStoreAddressFormatter addressFormatter;

        public StoreLocatorPresenterAdapter(IDistanceFormatter distanceFormatter,
                                            IStoreAddressFormatter addressFormatter)
        {
            this.distanceFormatter = distanceFormatter;
            this.addressFormatter = addressFormatter;
        }

        public StoreLocatorViewModel Convert(StoreLocations storeLocations)
        {
            var storeLocatorViewModel = new StoreLocatorViewModel();

            storeLocatorViewModel.DateLastUpdated = FormatLastUpdatedDate(storeLocations);

            // Rows are added in the order the stores arrive; an empty store list gives a model
            // with only the header.
            foreach (var store in storeLocations.Stores)
            {
                storeLocatorViewModel.Stores.Add(new StoreLocationViewModel
                {
                    Longitude = store.Longitude,
                    Latitude = store.Latitude,
                    Distance = distanceFormatter.FormatWithKilometres(store.Distance),
                    RetailerName = store.RetailerName,
                    Street = store.Street,
                    LongAddress = addressFormatter.FormatLongAddress(store),
                    ShortAddress = addressFormatter.FormatShortAddress(store)
                });
            }
            return storeLocatorViewModel;
        }

        private string FormatLastUpdatedDate(StoreLocations storeLocations) { 
            // The format gives the full month name, the day without a leading zero and a
            // four-digit year, using the current culture's month names.
            return $"Last Updated: {storeLocations.DateTimeUpdated.ToString("MMMM d, yyyy")}";
        }
    }
}
