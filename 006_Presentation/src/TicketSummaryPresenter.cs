/*
 * Builds the ticket summary as soon as it is created. It uses the ticket passed in, or the
 * builder's current ticket when none is given, then converts it and shows it on the view. The
 * ticket is readonly and the update is private, so showing a different ticket takes a new
 * presenter.
 */
using Domain;

namespace Presentation
{
    public class TicketSummaryPresenter
    {
        private readonly ITicketSummaryView view;
        private readonly IUseCases useCases;
        private readonly ITicketBuilderUseCase builderUseCases;
        private readonly ITicketSummaryPresenterAdapter adapter;
        private readonly ITicket ticket;

        public TicketSummaryPresenter(ITicketSummaryView view, IUseCases useCases, ITicket ticket = null)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;
            adapter = new TicketSummaryPresenterAdapter();
            this.ticket = ticket ?? builderUseCases.GetTicket();
            // Runs inside the constructor, so the view must be able to display before the
            // presenter is built.
            UpdateTicketSummary();
        }

        private void UpdateTicketSummary()
        {
            var viewModel = adapter.Convert(ticket);
            view.DisplaySummary(viewModel);
        }

        public void LogGeneratingQRCode()
        {
            useCases.AnalyticsLogEvent("builder_qr");
        }
    }
}
