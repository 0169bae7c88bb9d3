/*
 * Empty base type shared by the line and value rows of a ticket summary breakdown.
 */
namespace Presentation
{
    public class TicketSummaryBreakdownRow
    {
    }
}
