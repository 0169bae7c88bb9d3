/*
 * Maps between the domain AppEnvironment and EnvironmentViewModel, copying the same six fields in
 * both directions so a round trip keeps them.
 */
using Domain;

namespace Presentation
{
    public class EnvironmentPresenterAdapter
    {
        public EnvironmentViewModel Convert(AppEnvironment environment)
        {
            // A field added to either type must also be added to both Convert methods, or it is
            // dropped when passing between layers.
            return new EnvironmentViewModel
            {
                Name = environment.Name,
                ApiKey = environment.ApiKey,
                BaseUri = environment.BaseUri,
                ClientId = environment.ClientId,
                MCloudAcl = environment.MCloudAcl,
                CmsUri = environment.CmsUri
            };
        }

        public AppEnvironment Convert(EnvironmentViewModel environment)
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
    }
}
