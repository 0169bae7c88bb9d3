/*
 * Holds the current ticket and lotto pack being built, and encodes either one as a QR string. It
 * also saves, lists and removes named tickets and pack tickets.
 */
using System.Collections.Generic;

namespace Domain
{
    public interface ITicketBuilderRepository
    {
        ITicket GetTicket();

        void SetTicket(ITicket value);

        void ResetTicket();

        string GetEncodedQR(ITicket ticket);

        string GetEncodedQR(LottoPack pack);

        bool SaveCurrentTicketWithName(string name);

        List<ISavedTicket> GetSavedTickets();

        void RemoveSavedTicket(string name);

        List<LottoPack> GetLottoPacks();

        void RemoveSavedPackTicket(string name);

        void SetLottoPack(LottoPack lottoPack);

        bool SaveCurrentLottoPackWithName(string name);
    }
}
