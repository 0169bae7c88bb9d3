/*
 * Builds domain StoreLocations from a store locator response by copying each store field by field
 * and stamping the whole list with the time the dateReceivedProvider reports.
 */
using System.Linq;
using Domain;

namespace Data
{
    /// <summary>
    /// Keeps the server's order of stores and stamps the list with the time it was received.
    /// </summary>
    public class StoreLocatorRepositoryAdapter : IStoreLocatorRepositoryAdapter
    {
        /// <summary>
        /// Asked once per Convert, so every store in one list shares the same received time.
        /// </summary>
        private readonly IDateReceivedProvider dateReceivedProvider;

        public StoreLocatorRepositoryAdapter(IDateReceivedProvider dateReceivedProvider)
        {
            this.dateReceivedProvider = dateReceivedProvider;
        }

        public StoreLocations Convert(StoreLocatorResponse response)
        {
            // Stores keep the server's order, so the nearest still comes first; a null Stores list
            // throws from Select.
            return new StoreLocations
            {
                DateTimeUpdated = dateReceivedProvider.ObtainDateTimeResponseReceived(),
                Stores = response.Stores.Select(store => new StoreLocation
                {
                    RetailerName = store.RetailerName,
                    Street = store.Street,
                    City = store.City,
                    PostalCode = store.PostalCode,
                    Province = store.Province,
                    Latitude = store.Latitude,
                    Longitude = store.Longitude,
                    Distance = store.Distance
                }).ToList()
            };
        }
    }
}
