/*
 * Header and toolbar background names and a settable header logo.
 */
namespace Presentation
{
    public interface IHeaderAssets
    {
        string HeaderBackground { get; }
        string ToolbarBackground { get; }
        string HeaderLogo { get; set; }
    }
}
