/*
 * Winning-number calls: one game's results by date or by a start and end draw number, the win
 * tracker, and text banners as key-value pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data
{
    public interface IWinningNumbersNetwork
    {
        Task<WinningNumbersResponse> GetWinningNumbersAsync(string gameName, string date);
        Task<List<WinningNumbersResponse>> GetWinningNumbersByDrawNumberAsync(string gameName, int drawNumberStart, int drawNumberEnd);
        Task<WinTrackerResponse> GetWinTrackerAsync();
        Task<Dictionary<string, string>> GetTextBannersAsync();
    }
}
