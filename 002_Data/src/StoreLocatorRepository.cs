/*
 * Fetches nearby stores from the store locator network and hands the raw response to the adapter,
 * which builds the domain StoreLocations.
 */
using System.Threading.Tasks;
using Domain;

namespace Data
{
    /// <summary>
    /// Loads the nearest stores through the store locator network; failures reach the caller.
    /// </summary>
    public class StoreLocatorRepository : IStoreLocatorRepository
    {
        private readonly IStoreLocatorNetwork network;
        private readonly IStoreLocatorRepositoryAdapter adapter;

        public StoreLocatorRepository(INetwork network, IStoreLocatorRepositoryAdapter adapter)
        {
            this.network = network.StoreLocatorNetwork;
            this.adapter = adapter;
        }

        public async Task<StoreLocations> GetNearbyStoresAsync(string longitude, string latitude)
        {
            // The coordinates pass through as text, longitude first, and the network puts them
            // into the query unchanged.
            var response = await network.GetNearestStoresAsync(longitude, latitude);
            return adapter.Convert(response);
        }
    }
}
