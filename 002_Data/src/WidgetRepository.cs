/*
 * Thin repository for widget configuration strings keyed by an integer widget id; each call passes
 * straight through to IPersistentStorage, so missing keys and errors behave as the storage does.
 */
using Domain;

namespace Data
{
    public class WidgetRepository : IWidgetRepository
    {
        private readonly IPersistentStorage storage;

        public WidgetRepository(IPersistentStorage storage)
        {
            this.storage = storage;
        }

        public string GetWidgetConfig(int configKey)
        {
            return storage.GetWidgetConfig(configKey);
        }

        public void SaveWidgetConfig(int widgetId, string config)
        {
            storage.SaveWidgetConfig(widgetId, config);
        }

        public void DeleteWidgetConfig(int widgetId)
        {
            storage.DeleteWidgetConfig(widgetId);
        }
    }
}
