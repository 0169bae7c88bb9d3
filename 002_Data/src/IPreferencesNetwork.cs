/*
 * Sends preferences for a push token, returning success as a bool, and triggers fetches of
 * preferences service notifications.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data
{
    public interface IPreferencesNetwork
    {
        Task<bool> SetPreferencesAsync(string pushToken, Dictionary<string, object> preferences);
        void FetchPreferencesServiceNotifications();
    }
}
