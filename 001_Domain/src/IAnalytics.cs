/*
 * Logs an analytics event, with an optional label that defaults to null.
 */
namespace Domain
{
    public interface IAnalytics
    {
        void LogEvent(AnalyticsEvent type, string label = null);
    }
}
