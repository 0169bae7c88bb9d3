/*
 * Groups one named environment's endpoints and client credentials as plain string properties, with
 * no defaults or checks.
 */
namespace Domain
{
    public class AppEnvironment
    {
        public string Name { get; set; }
        public string BaseUri { get; set; }
        public string ApiKey { get; set; }
        public string ClientId { get; set; }
        public string MCloudAcl { get; set; }
        public string CmsUri { get; set; }
    }
}
