/*
 * Owns the HttpClient used for every gateway call and keeps it in step with the current
 * environment: the base address, the client-id header and the preferences service all come from
 * that environment. Every request goes through SendAsync, which throws on a non-success status.
 * The caller then either reads a header (the client id) or deserializes the JSON body. The class
 * also acts as the transport passed to the preferences service and to the action-message handler
 * factory.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Domain;
using Newtonsoft.Json;
using XamarinmCloudGateway.ActionMessage;
using XamarinmCloudPush.Network.Requests;

namespace Data
{
    public class Gateway : IGateway, IPreferencesServiceProvider, IMessagesNetwork, IMasAPI
    {
        public HttpClient HttpClient { get; set; }

        IEnvironment Environment;
        const string ClientIdHeaderName = "X-client-id";
        const string AppStateHeaderName = "x-gateway-app-state";
        string _clientId;

        /// <summary>
        /// Setting the id also writes it into the current environment and replaces the X-client-id
        /// default header. Environment must therefore be assigned before this setter runs.
        /// </summary>
        public string ClientId
        {
            get => _clientId;
            set
            {
                _clientId = value;
                Environment.ClientId = value;
                UpdateClientIdInRequestHeader(value);
            }
        }

        public XamarinmCloudPush.Network.IPreferencesService PreferencesService { get; private set; } 

        readonly IDevice device;

        /// <summary>
        /// When no client is injected, a new decorated client is built. The environment's ClientId
        /// is not applied here, so the id header stays absent until ClientId is set.
        /// </summary>
        public Gateway(IEnvironment environment, IDevice device, HttpClient httpClient = null)
        {
            this.device = device;
            HttpClient = httpClient ?? GetNewHttpClient();
            SetBaseAddress(environment.BaseUri);
            Environment = environment;
            SetupPreferencesService(device, environment.MCloudAcl);
        }

        void SetupPreferencesService(IDevice device, string mcloudAcl)
        {
            PreferencesService = new XamarinmCloudPush.Network.PreferencesService
            (
                this,
                mcloudAcl,
                 ConvertAppState(device.AppState)
            );
        }

        public IEnvironment GetEnvironment() => Environment;
        /// <summary>
        /// The new client is created before ClientId is set, so the id header lands on the new
        /// client. Environment is assigned before ClientId because the setter writes into it.
        /// </summary>
        public void ChangeEnvironment(IEnvironment environment)
        {
            HttpClient.Dispose();
            HttpClient = GetNewHttpClient();
            SetBaseAddress(environment.BaseUri);
            Environment = environment;
            ClientId = environment.ClientId;
            SetupPreferencesService(device, environment.MCloudAcl);
        }

        HttpClient GetNewHttpClient()
        {
            // The handler factory receives this gateway, which lets action-message handling call
            // back into it.
            var actionMessageHandler = new ActionMessageHandlerFactory(this, device, device.Storage).CreateActionMessageHandler();
            var httpHandler =
                new HttpClientHandler()
                .DecorateWith(actionMessageHandler)
                .DecorateWith(new TimeoutHandler())
                .DecorateWith(new InternetConnectionHandler(device));

            // The client timeout is infinite so that TimeoutHandler's per-request limit applies
            // instead: 15 seconds unless a request sets its own. The app-state header is sent on
            // every request.
            return new HttpClient(httpHandler)
            {
                Timeout = Timeout.InfiniteTimeSpan,
                DefaultRequestHeaders = { { AppStateHeaderName, device.EncodedAppState } }
            };
        }

        void SetBaseAddress(string baseUrl)
        {
            HttpClient.BaseAddress = new Uri(baseUrl);
        }

        /// <summary>
        /// The header is always removed first so an old id never lingers. A null or empty id leaves
        /// it removed.
        /// </summary>
        void UpdateClientIdInRequestHeader(string clientId)
        {
            HttpClient.DefaultRequestHeaders.Remove(ClientIdHeaderName);

            if (string.IsNullOrEmpty(ClientId)) { return; }

            HttpClient.DefaultRequestHeaders.Add(ClientIdHeaderName, clientId);
        }

        public async Task<T> GetAsync<T>(string path)
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, path);

            var response = await SendAsync(httpRequestMessage);

            var stringResponse = await response.Content.ReadAsStringAsync();

            // DateParseHandling.None keeps date-like JSON strings as plain text, so string fields
            // such as JackpotItem.Date receive the raw value.
            return JsonConvert.DeserializeObject<T>(stringResponse, new JsonSerializerSettings
            {
                DateParseHandling = DateParseHandling.None
            });
        }

        /// <summary>
        /// Posts the API key to gateway/authenticate and returns the X-client-id response header,
        /// with null as the fallback. The id is not stored here; callers set ClientId themselves.
        /// </summary>
        public async Task<string> FetchClientIdAsync()
        {
            var clientIdRequest = new ClientIdRequest(Environment.ApiKey);
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, "gateway/authenticate")
            {
                Content = clientIdRequest.ToHttpContent()
            };

            var response = await SendAsync(httpRequestMessage);

            return response.GetFirstHeaderValueOrDefault(ClientIdHeaderName, null);
        }

        async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            var response = await HttpClient.SendAsync(request);
            // Any non-2xx status throws HttpRequestException here, before callers read the body.
            response.EnsureSuccessStatusCode();

            return response;
        }

        public async Task<GatewayMessagesResponse> GetMessageAsync(string id)
        {
            var gatewayResponse = await GetAsync<GatewayMessagesNetworkResponse>($"gateway/messages/{id}");
            return new ActionMessagesNetworkAdapter().Convert(gatewayResponse);
        }

        /// <summary>
        /// MAS requests are posted to the mas path. Unlike GetAsync, the body is deserialized with
        /// default settings.
        /// </summary>
        public async Task<T> SendRequestAsync<T>(XamarinmCloudPush.Network.MasRequest masRequest)
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, "mas")
            {
                Content = masRequest.ToHttpContent()
            };

            var response = await SendAsync(httpRequestMessage);

            var stringResponse = await response.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<T>(stringResponse);
        }

        /// <summary>
        /// Copies only the app name, build and version, and the device name, OS and OS version,
        /// into the push library's AppState type.
        /// </summary>
        XamarinmCloudPush.Common.AppState ConvertAppState(Domain.AppState appState)
        {
            return new XamarinmCloudPush.Common.AppState
            {
                AppInfo = new XamarinmCloudPush.Common.AppInfo
                {
                    Name = appState.AppInfo.Name,
                    Build = appState.AppInfo.Build,
                    Version = appState.AppInfo.Version
                },
                DeviceInfo = new XamarinmCloudPush.Common.DeviceInfo
                {
                    Name = appState.DeviceInfo.Name,
                    Os = appState.DeviceInfo.Os,
                    OsVersion = appState.DeviceInfo.OsVersion
                }
            };
        }
    }
}
