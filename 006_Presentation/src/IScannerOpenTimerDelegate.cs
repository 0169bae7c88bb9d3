/*
 * Callback told that the timer elapsed, with a count of seconds.
 */
namespace Presentation
{
    public interface IScannerOpenTimerDelegate
    {
        void ScannerOpenTimerElapsed(int numberOfSeconds);
    }
}
