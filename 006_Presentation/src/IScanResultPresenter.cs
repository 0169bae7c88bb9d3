/*
 * Scan result presenter: async ticket inquiry by number, scan logging, and a winning ticket review
 * event.
 */
using System.Threading.Tasks;

namespace Presentation
{
    public interface IScanResultPresenter
    {
        Task GetTicketInquiry(string ticketNumber);

        void LogTicketScanned(string game);

        void LogScanResult(string result);

        void LogScanMoreThanOnce();

        void TriggerWinningTicketReviewEvent();
    }
}
