/*
 * Sends a preference dictionary asynchronously, reporting success as a bool, and fetches service
 * notifications.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IPreferencesRepository
    {
        Task<bool> SetPreferencesAsync(Dictionary<string, object> prefs);
        void FetchPreferencesServiceNotifications();
    }
}
