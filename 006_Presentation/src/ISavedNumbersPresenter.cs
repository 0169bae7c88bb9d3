using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public interface ISavedNumbersPresenter
    {
        /// <summary>
        /// Game.NoGame is the default when no game is passed.
        /// </summary>
        void FetchSavedTickets(Game game = Game.NoGame);

        /// <summary>
        /// Plain tickets and pack tickets are deleted through separate calls, by name.
        /// </summary>
        void DeleteSavedTicket(string name);

        void DeleteSavedPackTicket(string name);

        /// <summary>
        /// Analytics hooks for viewing and deleting saved tickets.
        /// </summary>
        void LogViewQR();

        void LogViewSummary();

        void LogInitiateDelete();

        void LogConfirmDelete();

        List<SavedNumbersGameViewModel> GetAvailableSavedNumbersGames();
    }
}
