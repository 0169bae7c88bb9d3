/*
 * Sends notification preferences through the gateway's preferences service and starts a fetch of
 * jackpot push service notifications.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data
{
    public class PreferencesNetwork : IPreferencesNetwork
    {
        private readonly IGateway gateway;

        public PreferencesNetwork(IGateway gateway)
        {
            this.gateway = gateway;
        }

        public Task<bool> SetPreferencesAsync(string pushToken, Dictionary<string, object> preferences)
        {
            return gateway.PreferencesService.SetPreferencesAsync(pushToken, preferences);
        }

        public void FetchPreferencesServiceNotifications()
        {
            // Whatever GetAsync returns is discarded, so this method returns without waiting for
            // the request.
            gateway.GetAsync<EmptyResponse>("sn-jackpot-push");
        }
    }
}
