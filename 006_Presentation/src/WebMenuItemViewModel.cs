/*
 * Menu entry that opens a web page at Url.
 */
namespace Presentation
{
    public class WebMenuItemViewModel : MenuItemViewModel
    {
        public string Url { get; set; }
    }
}
