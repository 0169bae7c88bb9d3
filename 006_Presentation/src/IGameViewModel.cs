/*
 * Game view model with a settable display name and logo name.
 */
namespace Presentation
{
    public interface IGameViewModel
    {
        string GameName { get; set; }
        string LogoName { get; set; }
    }
}
