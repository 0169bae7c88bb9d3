/*
 * Reads the app version and loads menu items asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IMenuRepository
    {
        string GetAppVersion();
        Task<List<MenuItem>> LoadMenuItemsAsync();
    }
}
