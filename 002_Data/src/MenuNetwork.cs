/*
 * Fetches the menu configuration from a fixed gateway endpoint and maps it into repository menu
 * items. LoadMenuItemsAsync awaits the gateway response, then Convert walks the items of the first
 * settings entry, and GenerateSubItems copies each item's title-and-URL sub-links.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public class MenuNetwork : IMenuNetwork
    {
        private IGateway gateway;
    

        public MenuNetwork(IGateway gateway)
        {
            this.gateway = gateway;
           
        }

        /// <summary>
        /// The returned list keeps the order of the response items, one menu item per entry.
        /// </summary>
        public async Task<List<RepositoryMenuItem>> LoadMenuItemsAsync()
        {
            string endpoint = "cms/s/css/app/cms-conf/lhn-menu";
            MenuItemsNetworkResponse menuItemsNetworkResponse =  await gateway.GetAsync<MenuItemsNetworkResponse>(endpoint);
            return Convert(menuItemsNetworkResponse);
        }

        private List<RepositoryMenuItem> Convert(MenuItemsNetworkResponse menuItemsNetworkResponse) {
            List<RepositoryMenuItem> menuItems = new List<RepositoryMenuItem>();

            // Only the first settings entry is read. Any further entries are ignored, and an empty
            // settings list or a null response throws here.
            foreach (var item in menuItemsNetworkResponse.Settings[0].Items)
            {
                List<RepositoryMenuItemLink> subItems = GenerateSubItems(item);
                RepositoryMenuItem menuItem = new RepositoryMenuItem{
                    Key = item.Key,
                    PageTitle = item.PageTitle,
                    Url = item.Url,
                    IconId = item.IconId,
                    PageType = item.PageType,
                    SubItems = subItems
                };
                menuItems.Add(menuItem);
            }
            return menuItems;
        }

        private List<RepositoryMenuItemLink> GenerateSubItems(Item item)
        {
            // Stays null, not an empty list, when the item has no sub-items, so consumers must
            // null-check SubItems.
            List<RepositoryMenuItemLink> subItems = null;
            if(item.SubItems != null) {
                subItems = new List<RepositoryMenuItemLink>();
                foreach (var subItem in item.SubItems)
                {
                    RepositoryMenuItemLink link = new RepositoryMenuItemLink{
                        Title = subItem.Title,
                        Url = subItem.Url
                    };
                    subItems.Add(link);
                }
            }
            return subItems;
        }
    }

    
}
