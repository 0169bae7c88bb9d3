/*
 * Builds a new NetworkEnvironment from a domain AppEnvironment by copying the name, API key, base
 * URI, client id and CMS URI.
 */
using Domain;

namespace Data
{
    public class NetworkEnvironmentAdapter
    {
        public IEnvironment Convert(AppEnvironment environment)
        {
            return new NetworkEnvironment
            {
                Name = environment.Name,
                ApiKey = environment.ApiKey,
                BaseUri = environment.BaseUri,
                ClientId = environment.ClientId,
                CmsUri = environment.CmsUri
            };
        }
    }
}
