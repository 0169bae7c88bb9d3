/*
 * Passes preference writes and notification fetches straight to the preferences repository taken
 * from IRepository at construction, adding no logic of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Data;

namespace Domain
{
    public class PreferencesUseCase : IPreferencesUseCase
    {
        private readonly IPreferencesRepository repository;
        
        public PreferencesUseCase(IRepository repository)
        {
            this.repository = repository.PreferencesRepository;
        }
        
        /// <summary>
        /// Returns the repository's task without awaiting it, so its result and any fault surface
        /// to the caller.
        /// </summary>
        public Task<bool> SetPreferencesAsync(Dictionary<string, object> prefs)
        {
            return repository.SetPreferencesAsync(prefs);
        }

        public void FetchPreferencesServiceNotifications()
        {
            repository.FetchPreferencesServiceNotifications();
        }
    }
}
