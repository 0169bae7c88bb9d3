using System.Threading.Tasks;

namespace Data
{
    /// <summary>
    /// Asks the gateway for the stores nearest a point; the server sorts them by distance.
    /// </summary>
    public class StoreLocatorNetwork : IStoreLocatorNetwork
    {
        private readonly IGateway gateway;

        public StoreLocatorNetwork(IGateway gateway)
        {
            this.gateway = gateway;
        }

        public Task<StoreLocatorResponse> GetNearestStoresAsync(string longitude, string latitude)
        {
            return gateway.GetAsync<StoreLocatorResponse>($"storelocator?longitude={longitude}&latitude={latitude}");
        }
    }
}
