using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Data
{
    /// <summary>
    /// Fetches draw results, the win tracker and the banner texts from the gateway; gateway
    /// failures propagate to the caller.
    /// </summary>
    public class WinningNumbersNetwork : IWinningNumbersNetwork
    {
        private readonly IGateway gateway;
        private readonly IWinningNumbersNetworkAdapter adapter;

        public WinningNumbersNetwork(IGateway gateway)
        {
            this.gateway = gateway;
            adapter = new WinningNumbersNetworkAdapter();
        }

        /// <summary>
        /// A null or empty date asks for the latest draw; the date is sent as the caller gives it.
        /// </summary>
        public async Task<WinningNumbersResponse> GetWinningNumbersAsync(string gameName, string date)
        {
            var endpoint = "winningnumbers?game=" + Uri.EscapeDataString(gameName);
            if (!string.IsNullOrEmpty(date))
            {
                endpoint += "&date=" + Uri.EscapeDataString(date);
            }
            var gatewayResponse = await gateway.GetAsync<WinningNumbersNetworkResponse>(endpoint);
            return adapter.Convert(gatewayResponse);
        }

        public async Task<List<WinningNumbersResponse>> GetWinningNumbersByDrawNumberAsync(string gameName, int drawNumberStart, int drawNumberEnd)
        {
            var endpoint = string.Format("winningnumbers/draws?game={0}&start={1}&end={2}", Uri.EscapeDataString(gameName), drawNumberStart, drawNumberEnd);
            var gatewayResponse = await gateway.GetAsync<List<WinningNumbersNetworkResponse>>(endpoint);
            return gatewayResponse.Select(adapter.Convert).ToList();
        }

        public async Task<WinTrackerResponse> GetWinTrackerAsync()
        {
            var gatewayResponse = await gateway.GetAsync<WinTrackerBody>("winningnumbers/wintracker");
            return new WinTrackerResponse
            {
                Winners = gatewayResponse.Winners
            };
        }

        public Task<Dictionary<string, string>> GetTextBannersAsync()
        {
            return gateway.GetAsync<Dictionary<string, string>>("winningnumbers/banners");
        }
    }
}
