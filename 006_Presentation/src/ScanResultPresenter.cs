/*
 * Fetches a ticket inquiry for a scanned ticket number, converts it into a view model and hands it
 * to the view, and sends scan-related analytics events through the use cases. The inquiry runs
 * inside TryAsync from the base presenter. If the converted message begins with a fixed
 * cannot-be-scanned sentence, a scan_cannot event with a UTC timestamp is also logged before the
 * view is updated. The other public log methods build event names from a game name or a result
 * string and do nothing on null or blank input.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public class ScanResultPresenter : BasePresenter, IScanResultPresenter
    {
        private readonly IScanResultView view;
        private readonly IUseCases useCases;
        private readonly IScanResultPresenterAdapter adapter;

        public ScanResultPresenter(IScanResultView view, IUseCases useCases, IScanResultPresenterAdapter adapter = null) : base(view)
        {
            this.view = view;
            this.useCases = useCases;
            // Without an adapter, one is built around a NoGameSupportedGameIdConverter.
            this.adapter = adapter ?? new ScanResultPresenterAdapter(new NoGameSupportedGameIdConverter());
        }

        public async Task GetTicketInquiry(string ticketNumber)
        {
            await TryAsync(async () =>
            {
                var ticketInquiry = await useCases.GetTicketInquiryAsync(ticketNumber);
                var scanResultViewModel = adapter.Convert(ticketInquiry);
                LogIfCouldNotScan(scanResultViewModel.Message);
                view.DisplayScanResult(scanResultViewModel);
            });
        }

        private void LogIfCouldNotScan(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            // StartsWith here is case-sensitive, so the message must begin with exactly this
            // sentence; any text after it still counts.
            if (message.StartsWith("This ticket cannot be scanned at this time."))
            {
                LogTicketCouldNotBeScanned();
            }
        }

        private void LogTicketCouldNotBeScanned()
        {
            var eventParams = BuildScanCannotParams();
            useCases.AnalyticsLogEvent("scan_cannot", eventParams);
        }

        private Dictionary<string, object> BuildScanCannotParams()
        {
            // The UTC date and time in ISO 8601, as the key timestamp_utc says.
            var timeNow = DateTime.UtcNow.ToString("o");
            return new Dictionary<string, object>
            {
                { "timestamp_utc", timeNow }
            };
        }

        public void LogTicketScanned(string gameName)
        {
            if (string.IsNullOrWhiteSpace(gameName))
            {
                return;
            }

            // Spaces and slashes are removed after lowercasing, so "Big Draw/Extra" becomes
            // scan_bigdrawextra.
            var eventName = "scan_" + gameName.ToLower().Replace(" " , "").Replace("/", "");
            useCases.AnalyticsLogEvent(eventName);
        }

        public void LogScanMoreThanOnce()
        {
            useCases.AnalyticsLogEvent("scan_multiple");
        }

        public void LogScanResult(string result)
        {
            if (string.IsNullOrWhiteSpace(result))
            {
                return;
            }

            // Only lowercasing is applied, so "Winner" gives scan_result_winner, and any spaces in
            // the result stay in the event name.
            var eventName = "scan_result_" + result.ToLower();
            useCases.AnalyticsLogEvent(eventName);
        }

        public void TriggerWinningTicketReviewEvent()
        {
            useCases.TriggerWinningTicketReviewEvent();
        }
    }
}
