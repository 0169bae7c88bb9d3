/*
 * Converts a Domain TicketInquiry into a ScanResultViewModel.
 */
using Domain;

namespace Presentation
{
    public interface IScanResultPresenterAdapter
    {
        ScanResultViewModel Convert(TicketInquiry ticketInquiry);
    }
}
