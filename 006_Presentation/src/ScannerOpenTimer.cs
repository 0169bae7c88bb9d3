/*
 * Reports how long the scanner has been open, every ten seconds after Start, by passing the
 * running total in seconds to its Delegate. It makes up to six reports, 10 through 60 seconds, and
 * the tick after that stops and disposes the timer. Start must run before Stop or Dispose has
 * anything to halt, since the timer is created only there.
 */
using System;
using System.Threading;

namespace Presentation
{
    public class ScannerOpenTimer : IScannerOpenTimer, IDisposable
    {
        private const int maxScannerOpenTimerEvents = 6;
        private int numberOfScreenOpenEvents;
        private int scanOnTimerElapseSecs = 10;
        private bool timerIsStopping;
        private Timer scannerOnTimer;

        public IScannerOpenTimerDelegate Delegate { get; set; }

        public void Start()
        {
            var millis = scanOnTimerElapseSecs * 1000;
            timerIsStopping = false;
            scannerOnTimer = new Timer(TimerTick, null, millis, millis);
            numberOfScreenOpenEvents = 0;
        }

        public void Stop()
        {
            // Repeated Stop calls, from a tick or from a caller, do nothing until Start clears the
            // flag.
            if (timerIsStopping)
            {
                return;
            }
            timerIsStopping = true;
            Dispose();
        }

        private void TimerTick(object state)
        {
            // With a 10-second period the seventh tick, at 70 seconds, lands here, so the last
            // report is 60.
            if (numberOfScreenOpenEvents >= maxScannerOpenTimerEvents)
            {
                Stop();
                return;
            }

            numberOfScreenOpenEvents++;
            var totalScreenOpenTimeSecs = numberOfScreenOpenEvents * scanOnTimerElapseSecs;
            Delegate?.ScannerOpenTimerElapsed(totalScreenOpenTimeSecs);
        }

        public void Dispose()
        {
            if (scannerOnTimer == null)
            {
                return;
            }

            try
            {
                // Callbacks are halted before disposal, and any exception from either call is
                // ignored.
                scannerOnTimer.Change(Timeout.Infinite, Timeout.Infinite);
                scannerOnTimer.Dispose();
            }
            catch { }
        }
    }
}
