/*
 * Abstract base for a platform device. Subclasses supply connectivity, storage, analytics, device
 * details, the encoded app state and message display, while the app details are fixed at
 * construction.
 */
using Newtonsoft.Json;
using XamarinmCloudGateway.ActionMessage;

namespace Domain
{
    public abstract class BaseDevice : BaseConnectionChecker, IDevice, IConnectionChecker, IEncodedAppStateProvider, IActionMessagePresenter
    {
        protected const string EncodingSecret = "appState";

        public abstract IPersistentStorage Storage { get; }

        public abstract DeviceType DeviceType { get; }

        public AppInfo AppInfo { get; private set; }

        public abstract IAnalytics Analytics { get; }

        public abstract DeviceInfo DeviceInfo { get; }

        public abstract string EncodedAppState { get; }

        /// <summary>
        /// A new object is built on each read from AppInfo and the current DeviceInfo, so changes
        /// made to the returned AppState don't reach the device.
        /// </summary>
        public AppState AppState => new AppState { AppInfo = AppInfo, DeviceInfo = DeviceInfo };

        public BaseDevice(AppInfo appInfo)
        {
            AppInfo = appInfo;
        }

        public abstract void DisplayMessage(ActionMessage message);
    }
}
