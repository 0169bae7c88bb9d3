/*
 * Contract for fetching nearby store locations from longitude and latitude strings.
 */
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public interface IStoreLocatorRepository
    {
        Task<StoreLocations> GetNearbyStoresAsync(string longitude, string latitude);
    }
}
