/*
 * Callback for draw count changes and logging of the draws confirmation.
 */
namespace Presentation
{
    public interface IDrawsSelectionDelegate
    {
        void OnDrawsChanged(int draws);

        void LogDrawsConfirmation();
    }
}
