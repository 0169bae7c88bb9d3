/*
 * Presentation copy of an app environment, converted to and from AppEnvironment by
 * EnvironmentPresenterAdapter.
 */
namespace Presentation
{
    public class EnvironmentViewModel
    {
        public string Name { get; set; }
        public string BaseUri { get; set; }
        public string ApiKey { get; set; }
        public string ClientId { get; set; }
        public string MCloudAcl { get; set; }
        public string CmsUri { get; set; }
    }
}
