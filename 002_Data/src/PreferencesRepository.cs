/*
 * Sends preference changes to the network under the saved push token and forwards the notification
 * fetch. The preferences network is taken from INetwork once, at construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public class PreferencesRepository : IPreferencesRepository
    {
        private readonly IPreferencesNetwork PreferencesNetwork;
        private readonly IPersistentStorage storage;

        public PreferencesRepository(INetwork network, IPersistentStorage storage)
        {
            PreferencesNetwork = network.PreferencesNetwork;
            this.storage = storage;
        }

        public Task<bool> SetPreferencesAsync(Dictionary<string, object> prefs)
        {
            // The token is read from storage on every call, so a newly saved token is used on the
            // next update.
            var pushToken = storage.GetSavedPushToken();
            return PreferencesNetwork.SetPreferencesAsync(pushToken, prefs);
        }

        public void FetchPreferencesServiceNotifications()
        {
            PreferencesNetwork.FetchPreferencesServiceNotifications();
        }
    }
}
