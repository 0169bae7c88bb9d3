/*
 * Fetches the jackpot path and unwraps jackpots, then jackpotsList, then game into a
 * JackpotsResponse. If a level is missing, a NullReferenceException is thrown instead of returning
 * an empty result.
 */
using System.Threading.Tasks;

namespace Data
{
    public class JackpotNetwork : IJackpotNetwork
    {
        private readonly IGateway gateway;

        public JackpotNetwork(IGateway gateway)
        {
            this.gateway = gateway;
        }

        public async Task<JackpotsResponse> GetJackpotsAsync()
        {
            var gatewayResponse = await gateway.GetAsync<JackpotNetworkResponse>("jackpot");

            return new JackpotsResponse
            {
                JackpotItems = gatewayResponse.Response.Body.JackpotItems
            };
        }
    }
}
