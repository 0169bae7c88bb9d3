/*
 * Settable holder for the three image names used by a game's header and toolbar.
 */
namespace Presentation
{
    public class HeaderAssets : IHeaderAssets
    {
        public string HeaderBackground { get; set; }
        public string ToolbarBackground { get; set; }
        public string HeaderLogo { get; set; }
    }
}
