/*
 * Groups device services: connectivity, app state and action messages, plus storage, platform
 * type, device info and analytics.
 */
using XamarinmCloudGateway.ActionMessage;

namespace Domain
{
    public interface IDevice : IConnectionChecker, IEncodedAppStateProvider, IActionMessagePresenter
    {
        IPersistentStorage Storage { get; }
        DeviceType DeviceType { get; }
        DeviceInfo DeviceInfo { get; }
        IAnalytics Analytics { get; }
    }
}
