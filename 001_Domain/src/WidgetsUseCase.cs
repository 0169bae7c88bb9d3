/*
 * Forwards widget configuration reads, saves and deletes, keyed by an integer, to the widget
 * repository taken from the central repository.
 */
using Data;

namespace Domain
{
    public class WidgetsUseCase : IWidgetsUseCase
    {
        private readonly IWidgetRepository widgetRepository;

        public WidgetsUseCase(IRepository repository)
        {
            // This is read once here, so later changes to that property are not seen.
            widgetRepository = repository.WidgetRepository;
        }

        public string GetWidgetConfig(int configKey)
        {
            return widgetRepository.GetWidgetConfig(configKey);
        }

        public void SaveWidgetConfig(int widgetKey, string config)
        {
            widgetRepository.SaveWidgetConfig(widgetKey, config);
        }

        public void DeleteWidgetConfig(int configKey)
        {
            widgetRepository.DeleteWidgetConfig(configKey);
        }
    }
}
