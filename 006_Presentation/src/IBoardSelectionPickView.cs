/*
 * Pick board selection view: total cost, selected game, play type, wager, and enabling of Next.
 */
using Domain;

namespace Presentation
{
    public interface IBoardSelectionPickView
    {
        void UpdateTotalCost(string cost);

        void SelectPickGame(Game game);

        void SelectPlayType(PickPlayType playType);

        void SelectWager(int wager);

        void EnableNext();

        void DisableNext();
    }
}
