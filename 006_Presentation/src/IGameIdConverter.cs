/*
 * Converts a Domain Game into its game id string.
 */
using Domain;

namespace Presentation
{
    public interface IGameIdConverter
    {
        string ConvertToGameId(Game game);
    }
}
