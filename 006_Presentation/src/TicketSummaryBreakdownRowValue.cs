/*
 * A breakdown row with a title text and a value text. It equals another value row when both texts
 * match under ordinal string comparison, with null matching null, and its hash is built from the
 * same two texts, so equal rows hash alike.
 */
namespace Presentation
{
    public class TicketSummaryBreakdownRowValue : TicketSummaryBreakdownRow
    {
        public string TitleColumnText { get; set; }
        public string ValueColumnText { get; set; }

        public TicketSummaryBreakdownRowValue(string titleText, string valueText)
        {
            TitleColumnText = titleText;
            ValueColumnText = valueText;
        }

        public override bool Equals(object obj)
        {
            var otherRow = obj as TicketSummaryBreakdownRowValue;
            return otherRow != null &&
                TitleColumnText == otherRow.TitleColumnText &&
                ValueColumnText == otherRow.ValueColumnText;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(TitleColumnText, ValueColumnText);
        }
    }
}
