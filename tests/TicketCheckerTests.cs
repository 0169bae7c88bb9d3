/*
 * Runs the ticket-scan presenters against a freshly started TestApp and inspects what reaches a
 * recording view, the device event log and the store-review counter. Each test starts and disposes
 * its own app through using, so events logged in one test are not seen by another. In the win test
 * the logging calls read GameName and Status from the view model the view captured, so
 * GetTicketInquiry has to complete before them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Plugin.StoreReview;
using Presentation;
using Xunit;

namespace Tests
{
    public class TicketCheckerTests
    {
        /// <summary>
        /// Recording stub that keeps only the last result passed to DisplayScanResult and a flag
        /// for each of the two error screens; spinner calls do nothing, so spinner order goes
        /// unchecked.
        /// </summary>
        class ScanResultView : IScanResultView
        {
            public ScanResultViewModel Result;
            public bool ConnectionError, GenericError;
            public void DisplayScanResult(ScanResultViewModel adapterResult) => Result = adapterResult;
            public void ShowGenericErrorScreen() => GenericError = true;
            public void ShowConnectionError() => ConnectionError = true;
            public void ShowSpinner() { }
            public void HideSpinner() { }
        }

        [Fact]
        public async Task ScanResultShowsAWinLogsTheScanAndAsksForAReview()
        {
            using var app = await TestApp.StartAsync();
            var view = new ScanResultView();
            var presenter = new ScanResultPresenter(view, app.UseCases);
            // Takes a baseline because the review plugin is reached through
            // CrossStoreReview.Current, whose count may already be above zero; the cast expects
            // the app to have installed a RecordingStoreReview.
            var reviews = ((RecordingStoreReview)CrossStoreReview.Current).RequestCount;

            await presenter.GetTicketInquiry("6490729000123456");
            presenter.LogTicketScanned(view.Result.GameName);
            presenter.LogScanResult(view.Result.Status);
            presenter.TriggerWinningTicketReviewEvent();

            Assert.Equal("Win", view.Result.Status);
            Assert.Equal("Lotto649", view.Result.GameName);
            Assert.Equal("scanresult_six49", view.Result.ImageName);
            Assert.Equal("6490-7290-0012-3456", view.Result.TicketNumber);
            Assert.Equal("Congratulations! Board 2 matched 3 of 6 numbers in the 2026-07-29 draw.", view.Result.Message);
            // Exactly two events in this order, so neither the inquiry nor the review trigger adds
            // an event of its own for a winning ticket.
            Assert.Equal(new[] { "scan_lotto649", "scan_result_win" }, app.Device.Events.Select(e => e.Event.Action));
            Assert.Equal(reviews + 1, ((RecordingStoreReview)CrossStoreReview.Current).RequestCount);

            // Reuses the same presenter; a second inquiry overwrites the view's Result.
            await presenter.GetTicketInquiry("6490729000654321");
            Assert.Equal("NonWin", view.Result.Status);
        }

        [Fact]
        public async Task AnUnknownControlNumberGetsTheOtherOutcomeAndLogsScanCannot()
        {
            using var app = await TestApp.StartAsync();
            var view = new ScanResultView();

            // Unlike the win, the inquiry alone logs the scan_cannot event, and the Other outcome
            // is shown as a result, not as a generic error.
            await new ScanResultPresenter(view, app.UseCases).GetTicketInquiry("9999000011112222");

            Assert.Equal("Other", view.Result.Status);
            Assert.Equal("NoGame", view.Result.GameName);
            Assert.Equal("scanresult_nogame", view.Result.ImageName);
            Assert.StartsWith("This ticket cannot be scanned at this time.", view.Result.Message);
            var logged = app.Device.Events.Single().Event;
            Assert.Equal("scan_cannot", logged.Action);
            Assert.True(logged.Params.ContainsKey("timestamp_utc"));
            Assert.False(view.GenericError);
        }

        [Fact]
        public async Task TicketScannerLogsTheTimeToAControlNumberAndTheScannerOnTimer()
        {
            using var app = await TestApp.StartAsync();
            var presenter = new TicketScannerPresenter(app.UseCases, new ScannerOpenTimer());

            presenter.ScannerWasLoaded();
            presenter.BarcodeWasAcquired();
            // Polls every 250 ms, at most 60 times (about 15 seconds), because the two events
            // arrive asynchronously; the loop stops as soon as two events exist.
            for (var i = 0; i < 60 && app.Device.Events.Count < 2; i++) { await Task.Delay(250); }
            presenter.ScanWasStopped();

            var events = app.Device.Events.Select(e => e.Event).ToList();
            Assert.Equal("scan_control", events[0].Action);
            Assert.True((double)events[0].Params["time_taken_secs"] < 1);
            Assert.Equal("scanner_on_timer", events[1].Action);
            Assert.Equal(10.0, (double)events[1].Params["time_scanner_on_secs"]);
        }
    }
}
