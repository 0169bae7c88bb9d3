/*
 * Passes store location lookups straight to the store locator repository taken from the central
 * repository.
 */
using System.Threading.Tasks;
using Data;

namespace Domain
{
    public class StoreLocatorUseCase : IStoreLocatorUseCase
    {
        private readonly IStoreLocatorRepository repository;
        public StoreLocatorUseCase(IRepository repository)
        {
            // This is read once here, so later changes to that property are not picked up.
            this.repository = repository.StoreLocatorRepository;
        }

        public async Task<StoreLocations> GetStoreLocationsAsync(string longitude, string latitude)
        {
            return await repository.GetNearbyStoresAsync(longitude, latitude);
        }
    }
}
