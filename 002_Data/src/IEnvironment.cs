/*
 * One server environment: its name, base URI, API key, client id, MCloudAcl and CMS URI, all
 * settable.
 */
namespace Data
{
    public interface IEnvironment
    {
        string Name { get; set; }
        string BaseUri { get; set; }
        string ApiKey { get; set; }
        string ClientId { get; set; }
        string MCloudAcl { get; set; }
        string CmsUri { get; set; }
    }
}
