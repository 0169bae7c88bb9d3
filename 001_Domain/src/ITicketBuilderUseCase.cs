/*
 * Ticket builder operations: get, save and reset the current ticket, generate random auto picks
 * and encode QR strings. It also manages saved tickets and lotto packs, and counts QR saves toward
 * a review prompt.
 */
using System.Collections.Generic;
using Data;

namespace Domain
{
    public interface ITicketBuilderUseCase
    {
        ITicket GetTicket();

        void SaveTicket(ITicket ticket);

        void ResetTicket();

        List<int> GenerateAutoPick(int min, int max, int count);

        List<int> GeneratePickGameAutoPick(Game game, bool isStraightPlayType);

        string GetEncodedQR(ITicket ticket);

        string GetEncodedQR(LottoPack lottoPack);

        List<ISavedTicket> GetSavedTickets();

        bool SaveCurrentTicketWithName(string name);

        void RemoveSavedTicket(string name);

        void RemoveSavedPackTicket(string name);

        List<LottoPack> GetLottoPacks();

        void SaveLottoPack(LottoPack pack);

        bool SaveCurrentLottoPackWithName(string name);

        /// <summary>
        /// Logs a QR save as a rating event and may request a store review.
        /// </summary>
        void TriggerAppReviewEvent();
    }
}
