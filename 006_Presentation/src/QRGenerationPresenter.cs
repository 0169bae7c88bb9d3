/*
 * Drives the QR screen for a single ticket: it shows the ticket's QR and formatted total, saves
 * through the builder use case, and sends analytics events for the save and leave-home steps.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class QRGenerationPresenter : IQRGenerationPresenter
    {
        private readonly IQRGenerationView view;
        private readonly IUseCases useCases;
        private readonly ITicketBuilderUseCase builderUseCases;

        private readonly ITicket ticket;

        public QRGenerationPresenter(IQRGenerationView view, IUseCases useCases, ITicket ticket = null)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;
            // With no ticket passed, the builder's current ticket is used.
            this.ticket = ticket == null ? builderUseCases.GetTicket() : ticket;
        }

        public void SetTotalCost()
        {
            // The total is converted to double and formatted with cents.
            var totalCost = DollarCurrencyFormatter.FormatWithCents(Convert.ToDouble(ticket.CalculateTotalCost()));
            view.SetTotalCost(totalCost);
        }

        public void FetchGeneratedQR()
        {
            var encodedTicket = builderUseCases.GetEncodedQR(ticket);
            view.DisplayQR(encodedTicket);
        }

        public bool SaveCurrentQRWithName(string name)
        {
            // Saves by name through the use case's current ticket, not the ticket field; the app
            // review event fires only after a successful save.
            var savedSuccessfully = builderUseCases.SaveCurrentTicketWithName(name);
            if (savedSuccessfully)
            {
                builderUseCases.TriggerAppReviewEvent();
            }

            return savedSuccessfully;
        }

        public void LogTapSaveImage()
        {
            useCases.AnalyticsLogEvent("builder_qr_save");
        }

        public void LogConfirmSave()
        {
            // Sends the ticket's cost, extras, draws and board counts with the confirm event; the
            // int cast drops any fractional part of the cost.
            var info = new Dictionary<string, object>
            {
                {"total_cost", (int) ticket.CalculateTotalCost()},
                {"total_extras", ticket.NumberOfExtras},
                {"total_draws", ticket.NumberOfDraws},
                {"total_boards", ticket.NumberOfBoards}
            };

            useCases.AnalyticsLogEvent("builder_qr_confirm", info);
        }

        public void LogTapHomeWithoutSave()
        {
            useCases.AnalyticsLogEvent("builder_qr_warning");
        }

        public void LogConfirmHomeWithoutSave()
        {
            useCases.AnalyticsLogEvent("builder_qr_nosave");
        }

        public void LogHomeWithSave()
        {
            useCases.AnalyticsLogEvent("builder_save_mainhome");
        }

        public void LogBuilderWithSave()
        {
            useCases.AnalyticsLogEvent("builder_save_builderhome");
        }
    }
}
