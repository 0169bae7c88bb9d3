/*
 * Exposes an IPreferencesService from the push library; IGateway inherits this.
 */
using XamarinmCloudPush.Network;

namespace Data
{
    public interface IPreferencesServiceProvider
    {
        IPreferencesService PreferencesService { get; }
    }
}
