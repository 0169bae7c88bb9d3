/*
 * Converts a Domain ITicket into a TicketSummaryViewModel.
 */
using Domain;

namespace Presentation
{
    public interface ITicketSummaryPresenterAdapter
    {
        TicketSummaryViewModel Convert(ITicket ticket);
    }
}
