/*
 * Saved numbers game view model that adds a settable Game.
 */
using Domain;

namespace Presentation
{
    public interface ISaveNumbersGameViewModel : IGameViewModel
    {
        Game Game { get; set; }
    }
}
