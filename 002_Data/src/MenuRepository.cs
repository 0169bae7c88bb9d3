/*
 * Loads menu entries from the menu network, turns each into a domain menu item, and reads the app
 * version from persistent storage. Items whose PageType is exactly "native" become a
 * NativeMenuItem, with links built from their sub-items. Every other value, including null or
 * "Native", becomes a WebMenuItem that carries the URL. Title, icon and id are copied after the
 * branch, so they apply to both kinds.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public class MenuRepository : IMenuRepository
    {
        IMenuNetwork menuNetwork;

        private readonly IPersistentStorage storage;

        public MenuRepository(INetwork network, IPersistentStorage storage)
        {
            menuNetwork = network.MenuNetwork;
            this.storage = storage;
        }

        public async Task<List<MenuItem>> LoadMenuItemsAsync()
        {
            var result = new List<MenuItem>();

            var menuItems = await menuNetwork.LoadMenuItemsAsync();
            // A null list from the network throws here. An empty list produces an empty result,
            // and otherwise the output keeps the network's order, one item for one.
            foreach (var repositoryMenuItem in menuItems)
            {
                var menuItem = GenerateMenuItem(repositoryMenuItem);

                result.Add(menuItem);
            }

            return result;
        }

        public string GetAppVersion()
        {
            return storage.GetAppVersion();
        }

        private MenuItem GenerateMenuItem(RepositoryMenuItem repositoryMenuItem)
        {
            MenuItem menuItem;
            if (repositoryMenuItem.PageType == "native")
            {
                var links = GenerateLinks(repositoryMenuItem);
                menuItem = new NativeMenuItem()
                {
                    Links = links
                };
            }
            else
            {
                menuItem = new WebMenuItem()
                {
                    Url = repositoryMenuItem.Url
                };
            }
            menuItem.Title = repositoryMenuItem.PageTitle;
            menuItem.IconId = repositoryMenuItem.IconId;
            menuItem.Id = repositoryMenuItem.Key;

            return menuItem;
        }

        private List<MenuItemLink> GenerateLinks(RepositoryMenuItem repositoryMenuItem)
        {
            // Null sub-items give null Links, while an empty sub-item list gives an empty Links
            // list.
            List<MenuItemLink> links = null;
            if (repositoryMenuItem.SubItems != null)
            {
                links = new List<MenuItemLink>();
                foreach (var repositoryLink in repositoryMenuItem.SubItems)
                {
                    // Only the title and URL of each link are copied.
                    var link = new MenuItemLink()
                    {
                        Title = repositoryLink.Title,
                        Url = repositoryLink.Url
                    };
                    links.Add(link);
                }
            }
            return links;
        }

    }

}
