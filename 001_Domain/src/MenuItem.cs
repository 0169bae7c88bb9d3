/*
 * Menu entries share an id, title and icon; a native entry holds a list of titled links, and a web
 * entry holds a single URL.
 */
namespace Domain
{
    public abstract class MenuItem
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string IconId { get; set; }
    }

    public class MenuItemLink
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }

    public class NativeMenuItem : MenuItem
    {
        public System.Collections.Generic.List<MenuItemLink> Links { get; set; }
    }

    public class WebMenuItem : MenuItem
    {
        public string Url { get; set; }
    }
}
