/*
 * Maps a game string to a domain Game value.
 */
using Domain;

namespace Data
{
    public interface IGameConverter
    {
        Game Convert(string game);
    }
}
