/*
 * Declares storage of widget configuration strings keyed by an integer, with save and delete.
 */
namespace Domain
{
    public interface IWidgetRepository
    {
        string GetWidgetConfig(int configKey);
        void SaveWidgetConfig(int widgetId, string viewModel);
        void DeleteWidgetConfig(int widgetId);
    }
}
