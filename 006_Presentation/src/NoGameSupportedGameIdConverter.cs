/*
 * Game id mapping that returns an empty string instead of throwing for games without an id.
 */
using Domain;

namespace Presentation
{
	public class NoGameSupportedGameIdConverter : GameIdConverter
    {
        public override string ConvertToGameId(Game game)
        {
	        try
	        {
                return base.ConvertToGameId(game);
            }
            catch
            {
                return "";
            }
        }
    }
}
