/*
 * Supplies a sub draw name and caption for a Game.
 */
using Domain;

namespace Presentation
{
    public interface ISubDrawNameProvider
    {
        string GetSubDrawName(Game game);
        string GetSubDrawCaption(Game game);
    }
}
