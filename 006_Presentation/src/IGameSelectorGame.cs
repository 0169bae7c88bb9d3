/*
 * Game selector data: the Game and its selected and deselected logos.
 */
using Domain;

namespace Presentation
{
    public interface IGameSelectorGame
    {
        Game   Game { get; }
        string LogoSelected { get; }
        string LogoDeselected { get; }
    }
}
