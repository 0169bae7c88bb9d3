/*
 * Use case with the same two preference operations as the preferences repository.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IPreferencesUseCase
    {
        Task<bool> SetPreferencesAsync(Dictionary<string, object> prefs);
        void FetchPreferencesServiceNotifications();
    }
}
