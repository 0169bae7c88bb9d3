/*
 * Builds a fixed set of gateway environments for one device type and converts environments to and
 * from JSON. The constructor builds the list once from the four factory methods, so
 * GetEnvironments always returns that same list. Default and the parse fallback create a new PROD
 * instance on each call. Each factory uses the Android key when the device type is Android and the
 * iOS key for any other type.
 */
using System.Collections.Generic;
using Domain;
using Newtonsoft.Json;

namespace Data
{
    public class EnvironmentProvider : IEnvironmentProvider
    {
        List<IEnvironment> environments;
        readonly DeviceType deviceType;
        JsonSerializerSettings serializerSettings;

        public EnvironmentProvider(DeviceType deviceType)
        {
            this.deviceType = deviceType;
            // This order is what callers of GetEnvironments see: PROD, PRE-PROD, STAGE, TEST.
            environments = new List<IEnvironment> { Prod(), PreProd(), Stage(), Test() };
            // Ignoring nulls keeps unset fields, such as a missing ClientId, out of the written
            // JSON, and leaves them unassigned when JSON is read.
            serializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
        }

        /// <summary>
        /// Any deserialization error, including malformed or null input, falls back to a new PROD
        /// environment instead of throwing. A ClientId present in the JSON is restored with the
        /// rest of the fields.
        /// </summary>
        public IEnvironment GetEnvironmentFor(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<NetworkEnvironment>(json, serializerSettings);
            }
            catch
            {
                return Prod();
            }
        }

        /// <summary>
        /// Returns null instead of throwing when serialization fails, so callers must handle a null
        /// string.
        /// </summary>
        public string GetJsonFor(IEnvironment environment)
        {
            try
            {
                return JsonConvert.SerializeObject(environment, serializerSettings);
            }
            catch
            {
                return null;
            }
        }

        public IEnvironment Default() => Prod();

        IEnvironment Test()
        {
            return new NetworkEnvironment
            {
                Name = "TEST",
                ApiKey = (deviceType == DeviceType.Android) ? "TEST_ANDROID_API_KEY" : "TEST_IOS_API_KEY",
                BaseUri = "https://gateway-test.example/",
                MCloudAcl = "TEST_MCLOUD_ACL",
                CmsUri = "https://cms-test.example"
            };
        }

        IEnvironment Stage()
        {
            return new NetworkEnvironment
            {
                Name = "STAGE",
                ApiKey = (deviceType == DeviceType.Android) ? "STAGE_ANDROID_API_KEY" : "STAGE_IOS_API_KEY",
                BaseUri = "https://gateway-stage.example/",
                MCloudAcl = "STAGE_MCLOUD_ACL",
                CmsUri = "https://cms-stage.example"
            };
        }

        IEnvironment PreProd()
        {
            return new NetworkEnvironment
            {
                Name = "PRE-PROD",
                ApiKey = (deviceType == DeviceType.Android) ? "STAGE_ANDROID_API_KEY" : "STAGE_IOS_API_KEY",
                BaseUri = "https://gateway.preprod.example/",
                MCloudAcl = "STAGE_MCLOUD_ACL",
                CmsUri = "https://cms-stage.example"
            };
        }

        IEnvironment Prod()
        {
            return new NetworkEnvironment
            {
                Name = "PROD",
                ApiKey = (deviceType == DeviceType.Android) ? "PROD_ANDROID_API_KEY" : "PROD_IOS_API_KEY",
                BaseUri = "https://gateway.prod.example/",
                MCloudAcl = "PROD_MCLOUD_ACL",
                CmsUri = "https://cms.prod.example"
            };
        }

        public List<IEnvironment> GetEnvironments()
        {
            return environments;
        }
    }
}
