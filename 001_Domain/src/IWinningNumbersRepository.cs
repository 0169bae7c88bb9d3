/*
 * Declares asynchronous lookups of winning numbers, either by game and an optional date or by a
 * range of draw numbers. It also fetches tracked winners and the text and jackpot banners.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IWinningNumbersRepository
    {
        Task<WinningNumbers> GetWinningNumbersAsync(string gameName, string date = null);
        Task<List<WinningNumbers>> GetWinningNumbersByDrawNumberAsync(string gameName, int drawNumberStart, int drawNumberEnd);
        Task<TrackedWinners> GetWinTrackerAsync();
        Task<List<WinningNumbersTextBanner>> GetTextBannersAsync();
        Task<List<WinningNumbersJackpotBanner>> GetJackpotBannersAsync();
    }
}
