/*
 * Exposes menu items and the app version, with an asynchronous load of the items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Domain
{
    public interface IMenuUseCase
    {
        List<MenuItem> MenuItems { get; }

        string GetAppVersion();
        Task LoadMenuItemsAsync();
    }
}
