/*
 * Builds ticket summary breakdown rows from a ticket and its summary game.
 */
using System.Collections.Generic;
using System;
using Domain;

namespace Presentation
{
    public interface ITicketSummaryBreakdownAdapter
    {
        List<TicketSummaryBreakdownRow> Convert(ITicket ticket, ITicketSummaryGame game);
    }
}
