/*
 * Presenter that fetches store locations for longitude and latitude strings asynchronously.
 */
using System.Threading.Tasks;

namespace Presentation
{
    public interface IStoreLocatorPresenter
    {
        Task GetStoreLocationsAsync(string longitude, string latitude);
    }
}
