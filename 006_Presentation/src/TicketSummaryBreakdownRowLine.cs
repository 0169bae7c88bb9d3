/*
 * A breakdown row that holds no data: any two instances of this exact type are equal and share one
 * hash code.
 */
namespace Presentation
{
    public class TicketSummaryBreakdownRowLine : TicketSummaryBreakdownRow
    {
        public override bool Equals(object obj)
        {
            var otherRow = obj as TicketSummaryBreakdownRowLine;
            return otherRow != null && GetType() == otherRow.GetType();
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }
    }
}
