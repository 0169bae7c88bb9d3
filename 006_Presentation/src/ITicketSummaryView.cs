/*
 * View that displays a ticket summary view model.
 */
namespace Presentation
{
    public interface ITicketSummaryView
    {
        void DisplaySummary(ITicketSummaryViewModel ticketViewModel);
    }
}
