/*
 * A plain settings bag for one gateway environment. ClientId is filled in at runtime and also
 * round-trips through the environment JSON.
 */
namespace Data
{
    public class NetworkEnvironment : IEnvironment
    {
        public string Name { get; set; }
        public string BaseUri { get; set; }
        public string ApiKey { get; set; }
        public string ClientId { get; set; }
        public string MCloudAcl { get; set; }
        public string CmsUri { get; set; }
    }
}
