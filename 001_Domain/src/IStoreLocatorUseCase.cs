/*
 * Looks up store locations for longitude and latitude strings.
 */
using System.Threading.Tasks;

namespace Domain
{
    public interface IStoreLocatorUseCase
    {
        Task<StoreLocations> GetStoreLocationsAsync(string longitude, string latitude);
    }
}
