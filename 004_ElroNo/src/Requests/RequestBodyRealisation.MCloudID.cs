/*
 * Builds the body that asks for a client id. It sets its own type, version and method, and carries
 * the ACL under "mcloudacl".
 */
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    class MCloudIDRequest : MasRequestBody
    {
        [JsonProperty("mcloudacl")]
        public string MCloudACL { get; set; }

        public MCloudIDRequest(string acl) : base()
        {
            this.MCloudACL = acl;
            this.Type = "client-auth";
            this.Version = "1.0.0.0";
            this.Method = "generateClientId";
        }
    }
}
