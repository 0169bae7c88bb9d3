/*
 * Bundles what a widget shows for one game. The date, amount and update time are kept as strings
 * rather than DateTime or number values, and IsSubDrawTextEstimated flags the sub-draw text.
 */
namespace Domain
{
    public class WidgetConfiguration
    {
        public Game Game { get; set; }

        public string LogoName { get; set; }

        public string BackgroundName { get; set; }

        public string Date { get; set; }

        public string Amount { get; set; }

        public string SubDrawText { get; set; }

        public string AdditionalText { get; set; }

        public bool IsSubDrawTextEstimated { get; set; }

        public string DateTimeUpdated { get; set; }
    }
}
