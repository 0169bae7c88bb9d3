/*
 * Fetches the stores nearest a point, given as longitude then latitude, both strings.
 */
using System.Threading.Tasks;

namespace Data
{
    public interface IStoreLocatorNetwork
    {
        Task<StoreLocatorResponse> GetNearestStoresAsync(string longitude, string latitude);
    }
}
