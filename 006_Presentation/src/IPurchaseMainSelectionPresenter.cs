/*
 * Main purchase presenter: resets the ticket model, supplies board selection view models for four
 * games, logs game and saved numbers choices, fetches ticket builder notifications and reports
 * whether lotto packs are on.
 */
using Domain;

namespace Presentation
{
    public interface IPurchaseMainSelectionPresenter
    {
        void ResetTicketModel();

        BoardSelectionGameViewModel GetLottoMaxBoardSelectionViewModel();

        BoardSelectionGameViewModel GetLotto649BoardSelectionViewModel();

        BoardSelectionGameViewModel GetDailyGrandBoardSelectionViewModel();

        BoardSelectionGameViewModel GetKenoBoardSelectionViewModel();

        void LogGameSelection(Game game);

        void LogSavedNumbersSelection();

        void FetchTicketBuilderServiceNotifications();

        bool LottoPacksAreEnabled();
    }
}
