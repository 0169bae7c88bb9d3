/*
 * Repository-level shapes for menu entries and links, read by MenuRepository. PageType decides
 * between a native and a web item, and SubItems becomes the native item's links.
 */
using System.Collections.Generic;

namespace Data
{
    public class RepositoryMenuItem
    {
        public string Key { get; set; }
        public string PageTitle { get; set; }
        public string IconId { get; set; }
        public string PageType { get; set; }
        public string Url { get; set; }
        public List<RepositoryMenuItemLink> SubItems { get; set; }
    }

    public class RepositoryMenuItemLink
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
