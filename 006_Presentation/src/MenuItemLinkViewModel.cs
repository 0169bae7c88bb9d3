/*
 * Title and URL of one link inside a native menu item.
 */
namespace Presentation
{
    public class MenuItemLinkViewModel
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }
}
