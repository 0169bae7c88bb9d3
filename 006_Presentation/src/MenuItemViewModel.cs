/*
 * Fields shared by menu entries, subclassed as native or web items.
 */
namespace Presentation
{
    public abstract class MenuItemViewModel
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string IconId { get; set; }
    }
}
