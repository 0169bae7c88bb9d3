/*
 * Supplies summary information text for a Game.
 */
using Domain;

namespace Presentation
{
    public interface ISummaryInfoTextProvider
    {
        string ObtainInfoText(Game game);
    }
}
