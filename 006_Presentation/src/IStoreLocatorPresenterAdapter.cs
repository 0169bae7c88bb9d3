/*
 * Converts Domain StoreLocations into a StoreLocatorViewModel.
 */
using Domain;

namespace Presentation
{
    public interface IStoreLocatorPresenterAdapter
    {
        StoreLocatorViewModel Convert(StoreLocations storeLocations);
    }
}
