/*
 * Text-only data for the scan result view, filled from a ticket inquiry by the adapter.
 */
namespace Presentation
{
    public class ScanResultViewModel
    {
        public string TicketNumber { get; set; }
        public string Message { get; set; }
        public string ImageName { get; set; }
        public string Status { get; set; }
        public string GameName { get; set; }
    }
}
