/*
 * Loads menu items through the menu repository into a shared RuntimeStorage and reads them back
 * from there; the app version comes straight from the repository.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public class MenuUseCase : IMenuUseCase
    {
        /// <summary>
        /// Reads the shared storage, so the value is null until LoadMenuItemsAsync finishes, unless
        /// another holder of the same RuntimeStorage has already set it.
        /// </summary>
        public List<MenuItem> MenuItems => runtimeStorage.MenuItems;
                
        private RuntimeStorage runtimeStorage;
        private IMenuRepository menuRepository;

        public MenuUseCase(RuntimeStorage runtimeStorage, IRepository repository)
        {
            this.runtimeStorage = runtimeStorage;
            this.menuRepository = repository.MenuRepository;
        }

        public async Task LoadMenuItemsAsync()
        {
            runtimeStorage.MenuItems = await menuRepository.LoadMenuItemsAsync();
        }
        
        public string GetAppVersion()
        {
            return menuRepository.GetAppVersion();
        }
    }
}
