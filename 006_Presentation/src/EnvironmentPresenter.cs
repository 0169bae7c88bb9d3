/*
 * Lets the UI list, read and switch app environments through IUseCases, converting between
 * AppEnvironment and EnvironmentViewModel with a private adapter. GetEnvironments makes sure an
 * entry named like the active environment is in the list. SetMockEnvironmentAsync switches to an
 * environment built for a mock server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public class EnvironmentPresenter
    {
        private IUseCases useCases;
        private EnvironmentPresenterAdapter adapter;

        public EnvironmentPresenter(IUseCases useCases)
        {
            this.useCases = useCases;
            this.adapter = new EnvironmentPresenterAdapter();
        }

        public List<EnvironmentViewModel> GetEnvironments()
        {
            var environments = useCases.GetEnvironments().Select(adapter.Convert).ToList();

            var currentEnvironment = GetCurrentEnvironment();
            // Entries are matched by Name only. If no entry matches, the active environment is
            // appended at the end, for example one set by SetMockEnvironmentAsync that the use
            // case list does not contain.
            var containsCurrentEnvironment = environments.Any(e => e.Name == currentEnvironment.Name);
            if (!containsCurrentEnvironment)
            {
                environments.Add(currentEnvironment);
            }
        
            return environments;
        }

        public Task SetEnvironmentAsync(EnvironmentViewModel env)
        {
            return useCases.ChangeEnvironmentAsync(adapter.Convert(env));
        }

        public EnvironmentViewModel GetCurrentEnvironment()
        {
            var environment = useCases.GetCurrentEnvironment();
            return adapter.Convert(environment);
        }

        public Task SetMockEnvironmentAsync(string mockServerIp)
        {
            // Only Name and BaseUri are set here; ApiKey, ClientId, MCloudAcl and CmsUri are left
            // unset. mockServerIp goes between the scheme and port 8892.
            AppEnvironment env = new AppEnvironment()
                                 {
                Name = "MOCK",
                BaseUri = "http://" + mockServerIp + ":8892/thirdpartymockserver/data/"
            };

            return useCases.ChangeEnvironmentAsync(env);
        }
    }
}
