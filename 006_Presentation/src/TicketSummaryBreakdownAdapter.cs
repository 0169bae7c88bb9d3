/*
 * Turns a ticket into the ordered rows of a cost breakdown. The rows are the boards cost under the
 * game's breakdown title, the ticket cost, the draw count and the total, with divider lines
 * between the groups. An EXTRA row is inserted only when the ticket has extras. Every amount comes
 * from the ticket's own cost methods and is formatted with cents by the shared formatter.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class TicketSummaryBreakdownAdapter : ITicketSummaryBreakdownAdapter
    {
        public List<TicketSummaryBreakdownRow> Convert(ITicket ticket, ITicketSummaryGame game)
        {
            var rows = new List<TicketSummaryBreakdownRow>
            {
                new TicketSummaryBreakdownRowValue(game.BreakdownTitle, GetBoardsCost(ticket)),
                new TicketSummaryBreakdownRowLine(),
                new TicketSummaryBreakdownRowValue("Ticket Cost", GetTicketCost(ticket)),
                new TicketSummaryBreakdownRowValue("Draws", $"x{ticket.NumberOfDraws}"),
                new TicketSummaryBreakdownRowLine(),
                new TicketSummaryBreakdownRowValue("Total", GetTotalCost(ticket))
            };

            if (NoExtrasPlayed(ticket))
                return rows;

            // Index 1 places the extras row just after the boards row and before the first
            // divider; for example, 2 extras gives the title "EXTRA x2".
            rows.Insert(1, new TicketSummaryBreakdownRowValue(GetExtraTitle(ticket.NumberOfExtras), GetExtraCost(ticket)));
            return rows;
        }

        private bool NoExtrasPlayed(ITicket ticket)
        {
            // A zero or negative count both mean no extras row.
            return ticket.NumberOfExtras <= 0;
        }

        private string GetBoardsCost(ITicket ticket)
        {
            return FormatCost(ticket.GetBoardsCost());
        }

        private string GetTicketCost(ITicket ticket)
        {
            return FormatCost(ticket.CalculateTicketCost());
        }

        private string GetTotalCost(ITicket ticket)
        {
            return FormatCost(ticket.CalculateTotalCost());
        }

        private string GetExtraCost(ITicket ticket)
        {
            return FormatCost(ticket.CalculateExtrasCost());
        }

        private string FormatCost(decimal ticketCost)
        {
            return DollarCurrencyFormatter.FormatWithCents(ticketCost);
        }

        private string GetExtraTitle(int numberOfExtras)
        {
            return $"EXTRA x{numberOfExtras}";
        }
    }
}
