/*
 * Tracks a scanner session for analytics. Loading the scanner records a UTC time and starts the
 * open timer, and acquiring a barcode logs scan_control with the seconds since loading. The
 * constructor registers this presenter as the timer's delegate, so each timer report becomes a
 * scanner_on_timer event, and stopping the scan stops the timer. ScannerWasLoaded must come before
 * BarcodeWasAcquired; otherwise the delta is measured from the default DateTime.
 */
using Domain;
using System;
using System.Collections.Generic;

namespace Presentation
{
    public class TicketScannerPresenter : IScannerOpenTimerDelegate
    {
        private readonly IUseCases useCases;
        private DateTime scannerLoadedTime;
        private DateTime barcodeAcquiredTime;
        private IScannerOpenTimer scannerOpenTimer;

        public TicketScannerPresenter(IUseCases useCases, IScannerOpenTimer scannerOpenTimer)
        {
            this.useCases = useCases;
            this.scannerOpenTimer = scannerOpenTimer;
            this.scannerOpenTimer.Delegate = this;
        }

        public void FetchTicketCheckerServiceNotifications()
        {
            useCases.FetchTicketCheckerServiceNotifications();
        }

        public void ScannerWasLoaded()
        {
            scannerLoadedTime = DateTime.UtcNow;
            scannerOpenTimer.Start();
        }

        public void ScanWasStopped()
        {
            scannerOpenTimer.Stop();
        }

        public void BarcodeWasAcquired()
        {
            barcodeAcquiredTime = DateTime.UtcNow;
            // The delta is measured from the most recent ScannerWasLoaded call.
            var timeDelta = barcodeAcquiredTime - scannerLoadedTime;
            LogGotControlNumber(timeDelta.TotalSeconds);
        }

        private void LogGotControlNumber(double deltaSeconds)
        {
            var eventParams = BuildControlNumberEventParams(deltaSeconds);
            useCases.AnalyticsLogEvent("scan_control", eventParams);
        }

        private Dictionary<string, object> BuildControlNumberEventParams(double deltaSeconds)
        {
            // Example: a delta of 3.46 seconds is logged as 3.5.
            var deltaSecondsRounded = Math.Round(deltaSeconds, 1);

            return new Dictionary<string, object>
            {
                { "time_taken_secs", deltaSecondsRounded }
            };
        }

        private Dictionary<string, object> BuildScanOnTimerEventParams(double secondsOn)
        {
            return new Dictionary<string, object>
            {
                { "time_scanner_on_secs", secondsOn }
            };
        }

        /// <summary>
        /// Runs on a thread-pool thread, because System.Threading.Timer invokes its callback there
        /// rather than on the caller's thread.
        /// </summary>
        public void ScannerOpenTimerElapsed(int numberOfSeconds)
        {
            LogScannerOnTimerEvent(numberOfSeconds);
        }

        private void LogScannerOnTimerEvent(int numberOfSeconds)
        {
            var eventParams = BuildScanOnTimerEventParams(numberOfSeconds);
            useCases.AnalyticsLogEvent("scanner_on_timer", eventParams);
        }
    }
}
