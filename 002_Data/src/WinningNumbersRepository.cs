/*
 * Each method awaits one network call and passes its result to the repository adapter, which
 * builds the domain objects; the repository itself adds only the empty-range check for multi-draw
 * requests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    /// <summary>
    /// Loads winning numbers, the win tracker and the banners; text banners come from the winning
    /// numbers network and jackpot banners from the jackpot network.
    /// </summary>
    public class WinningNumbersRepository : IWinningNumbersRepository
    {
        private readonly IWinningNumbersNetwork network;
        private readonly IJackpotNetwork jackpotNetwork;
        private readonly IWinningNumbersRepositoryAdapter adapter;

        public WinningNumbersRepository(INetwork network, IWinningNumbersRepositoryAdapter adapter)
        {
            // Both networks come from the same INetwork, so the repository holds no gateway of its
            // own.
            this.network = network.WinningNumbersNetwork;
            jackpotNetwork = network.JackpotNetwork;
            this.adapter = adapter;
        }

        /// <summary>
        /// The default null date asks the network for the latest draw.
        /// </summary>
        public async Task<WinningNumbers> GetWinningNumbersAsync(string gameName, string date = null)
        {
            var response = await network.GetWinningNumbersAsync(gameName, date);
            return adapter.Convert(response);
        }

        /// <summary>
        /// A range without draws throws NoMultiDrawWinningNumbersResultsException instead of giving
        /// an empty list.
        /// </summary>
        public async Task<List<WinningNumbers>> GetWinningNumbersByDrawNumberAsync(string gameName, int drawNumberStart, int drawNumberEnd)
        {
            var responses = await network.GetWinningNumbersByDrawNumberAsync(gameName, drawNumberStart, drawNumberEnd);
            // Checked before any conversion: a reply of [] ends here, while a null list would
            // throw NullReferenceException instead.
            if (responses.Count == 0)
            {
                throw new NoMultiDrawWinningNumbersResultsException();
            }

            return responses.Select(adapter.Convert).ToList();
        }

        public async Task<TrackedWinners> GetWinTrackerAsync()
        {
            var response = await network.GetWinTrackerAsync();
            return adapter.Convert(response);
        }

        public async Task<List<WinningNumbersTextBanner>> GetTextBannersAsync()
        {
            // Keys are game codes or names that the adapter runs through the game converter.
            var keyValuePairs = await network.GetTextBannersAsync();
            return adapter.ConvertToTextBanners(keyValuePairs);
        }

        public async Task<List<WinningNumbersJackpotBanner>> GetJackpotBannersAsync()
        {
            // Jackpot banners come from the jackpot network, not the winning numbers one, so this
            // call can fail independently of the text banners.
            var response = await jackpotNetwork.GetJackpotsAsync();
            return adapter.ConvertToJackpotBanners(response);
        }
    }
}
