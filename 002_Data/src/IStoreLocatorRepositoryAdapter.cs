/*
 * Converts a store locator network response into domain StoreLocations.
 */
using Domain;

namespace Data
{
    public interface IStoreLocatorRepositoryAdapter
    {
        StoreLocations Convert(StoreLocatorResponse response);
    }
}
