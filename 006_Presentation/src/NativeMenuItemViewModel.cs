/*
 * Menu entry shown natively with its links, which may be null.
 */
using System.Collections.Generic;

namespace Presentation
{
    public class NativeMenuItemViewModel : MenuItemViewModel
    {
        public List<MenuItemLinkViewModel> Links { get; set; }
    }
}
