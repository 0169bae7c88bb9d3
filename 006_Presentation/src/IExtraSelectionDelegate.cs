/*
 * Callback for extras count changes and logging of the extra confirmation.
 */
namespace Presentation
{
    public interface IExtraSelectionDelegate
    {
        void OnExtrasChanged(int extras);

        void LogExtraConfirmation();
    }
}
