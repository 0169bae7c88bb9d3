/*
 * Copies all six environment fields between the data-layer IEnvironment and the domain
 * AppEnvironment, in both directions. Each call builds a new object. Converting to IEnvironment
 * always produces a NetworkEnvironment.
 */
using Domain;

namespace Data
{
    public class EnvironmentRepositoryAdapter : IEnvironmentRepositoryAdapter
    {
        public AppEnvironment Convert(IEnvironment environment)
        {
            return new AppEnvironment
            {
                Name = environment.Name,
                ApiKey = environment.ApiKey,
                BaseUri = environment.BaseUri,
                ClientId = environment.ClientId,
                MCloudAcl = environment.MCloudAcl,
                CmsUri = environment.CmsUri
            };
        }

        public IEnvironment Convert(AppEnvironment environment)
        {
            return new NetworkEnvironment
            {
                Name = environment.Name,
                ApiKey = environment.ApiKey,
                BaseUri = environment.BaseUri,
                ClientId = environment.ClientId,
                MCloudAcl = environment.MCloudAcl,
                CmsUri = environment.CmsUri
            };
        }
    }
}
