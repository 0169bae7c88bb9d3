/*
 * Game converter that adds a display name on top of game id conversion.
 */
using Domain;

namespace Presentation
{
    public interface IGameConverter : IGameIdConverter
    {
        string ConvertToDisplayName(Game game);
    }
}
