/*
 * Start and stop timer that reports to a settable delegate.
 */
namespace Presentation
{
    public interface IScannerOpenTimer
    {
        void Start();

        void Stop();

        IScannerOpenTimerDelegate Delegate { get; set; }
    }
}
