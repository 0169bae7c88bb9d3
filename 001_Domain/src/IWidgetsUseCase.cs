/*
 * Offers the same get, save and delete of string widget configs by integer key.
 */
namespace Domain
{
    public interface IWidgetsUseCase
    {
        void DeleteWidgetConfig(int configKey);
        string GetWidgetConfig(int configKey);
        void SaveWidgetConfig(int widgetKey, string config);
    }
}
