/*
 * A facade that exposes the feature networks and environment handling over one shared gateway. All
 * six sub-networks are built on the same gateway, so an environment change made here reaches each
 * of them. Switching environment calls ChangeEnvironment on the gateway. If the new environment
 * carries no client id, it then authenticates to fetch one and stores it on the gateway.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data
{
    public class GatewayNetwork : INetwork
    {
        readonly IGateway gateway;
        readonly IEnvironmentProvider environmentProvider;

        public IPromotionsNetwork PromotionsNetwork { get; }

        public IJackpotNetwork JackpotNetwork { get; }
        public IMenuNetwork MenuNetwork { get; }
        public IWinningNumbersNetwork WinningNumbersNetwork { get; }
        public IStoreLocatorNetwork StoreLocatorNetwork { get; }
        public IPreferencesNetwork PreferencesNetwork { get; }

        public GatewayNetwork(IGateway gateway, IEnvironmentProvider environmentProvider)
        {
            this.MenuNetwork = new MenuNetwork(gateway);
            this.JackpotNetwork = new JackpotNetwork(gateway);
            this.WinningNumbersNetwork = new WinningNumbersNetwork(gateway);
            this.StoreLocatorNetwork = new StoreLocatorNetwork(gateway);
            this.PreferencesNetwork = new PreferencesNetwork(gateway);
            this.PromotionsNetwork = new PromotionsNetwork(gateway);
            this.gateway = gateway;
            this.environmentProvider = environmentProvider;
        }

        public async Task<TicketCheckerResponse> GetTicketInquiryAsync(string ticketNumber)
        {
            // For example, ticket number 123 requests ticketcheck?ControlNumber=123.
            // TicketCheckerNetworkAdapter then maps the response.
            var gatewayResponse = await gateway.GetAsync<TicketCheckerNetworkResponse>("ticketcheck?ControlNumber=" + ticketNumber);
            var networkAdapter = new TicketCheckerNetworkAdapter();
            return networkAdapter.Convert(gatewayResponse);
        }

        public void FetchTicketCheckerServiceNotifications()
        {
            // The result is typed as EmptyResponse, so no body fields are read. The returned task
            // is not awaited.
            gateway.GetAsync<EmptyResponse>("sn-ticket-scanner");
        }

        public void FetchTicketBuilderServiceNotifications()
        {
            gateway.GetAsync<EmptyResponse>("sn-ticket-builder");
        }

        /// <summary>
        /// Unlike GetClientIdAsync, this stores the fetched id, which updates both the header and
        /// the current environment. A null id leaves the header removed.
        /// </summary>
        async Task UpdateClientIdAsync()
        {
            var clientId = await gateway.FetchClientIdAsync();
            SetClientId(clientId);
        }

        public void SetClientId(string clientId)
        {
            gateway.ClientId = clientId;
        }

        public Task<string> GetClientIdAsync()
        {
            return gateway.FetchClientIdAsync();
        }

        /// <summary>
        /// Malformed JSON selects PROD through the provider's fallback, and the switch then goes
        /// ahead as usual.
        /// </summary>
        public async Task SetEnvironmentAsync(string environmentJson)
        {
            var environment = environmentProvider.GetEnvironmentFor(environmentJson);
            await SetEnvironmentAsync(environment);
        }

        public string GetSerializedEnvironment()
        {
            var environment = gateway.GetEnvironment();
            return environmentProvider.GetJsonFor(environment);
        }

        public List<IEnvironment> GetEnvironments()
        {
            return environmentProvider.GetEnvironments();
        }

        public IEnvironment GetCurrentEnvironment()
        {
            return gateway.GetEnvironment();
        }

        /// <summary>
        /// An id already in the environment, such as one restored from saved JSON, is applied by
        /// ChangeEnvironment and reused without an authenticate call.
        /// </summary>
        public async Task SetEnvironmentAsync(IEnvironment environment)
        {
            gateway.ChangeEnvironment(environment);

            if (string.IsNullOrEmpty(environment.ClientId))
            {
                await UpdateClientIdAsync();
            }
        }
    }
}
