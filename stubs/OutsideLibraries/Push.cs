// Stand-in for the XamarinmCloudPush library (push preferences), written from the project's calls
// only. PreferencesService sends the preferences as a MasRequest through IMasAPI (the gateway's
// POST "mas") and reports whether the server took them.
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using XamarinmCloudPush.Common;
using XamarinmCloudPush.Network.Requests;

namespace XamarinmCloudPush.Common
{
    public class AppInfo
    {
        public string Name { get; set; }
        public string Build { get; set; }
        public string Version { get; set; }
    }

    public class DeviceInfo
    {
        public string Name { get; set; }
        public string Os { get; set; }
        public string OsVersion { get; set; }
    }

    public class AppState
    {
        public AppInfo AppInfo { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
    }
}

namespace XamarinmCloudPush.Network.Requests
{
    public interface IMasAPI
    {
        Task<T> SendRequestAsync<T>(MasRequest masRequest);
    }
}

namespace XamarinmCloudPush.Network
{
    public class MasRequest
    {
        [JsonProperty("method")]
        public string Method { get; set; }

        [JsonProperty("acl")]
        public string Acl { get; set; }

        [JsonProperty("appState")]
        public AppState AppState { get; set; }

        [JsonProperty("params")]
        public Dictionary<string, object> Params { get; set; }

        public HttpContent ToHttpContent()
        {
            return new StringContent(JsonConvert.SerializeObject(this), Encoding.UTF8, "application/json");
        }
    }

    public class MasResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
    }

    public interface IPreferencesService
    {
        Task<bool> SetPreferencesAsync(string pushToken, Dictionary<string, object> preferences);
    }

    public class PreferencesService : IPreferencesService
    {
        readonly IMasAPI api;
        readonly string acl;
        readonly AppState appState;

        public PreferencesService(IMasAPI api, string acl, AppState appState)
        {
            this.api = api;
            this.acl = acl;
            this.appState = appState;
        }

        public async Task<bool> SetPreferencesAsync(string pushToken, Dictionary<string, object> preferences)
        {
            var request = new MasRequest
            {
                Method = "setPreferences",
                Acl = acl,
                AppState = appState,
                Params = new Dictionary<string, object> { { "pushToken", pushToken }, { "preferences", preferences } }
            };
            var response = await api.SendRequestAsync<MasResponse>(request);
            return response != null && response.Success;
        }
    }
}
