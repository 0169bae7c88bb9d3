/*
 * Declares the winning-numbers operations offered to callers: pick-family and keno results,
 * lookups for each game, the win tracker, draw dates and available games.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IWinningNumbersUseCase
    {
        Task<List<WinningNumbers>> GetPickFamilyWinningNumbersAsync(string date = null);
        Task<WinningNumbers> GetWinningNumbersAsync(string gameName, string date = null);
        Task<List<WinningNumbers>> GetKenoWinningNumbersAsync(int drawNumber, int numberOfResults);
        Task<TrackedWinners> GetWinTrackerAsync();
        List<DateTime> GetDrawDates(Game game, DateTime latestDraw);
        List<Game> GetWinningNumbersAvailableGames();
        /// <summary>
        /// Returns a single WinningNumbersBanner list, while the repository fetches text and
        /// jackpot banners separately.
        /// </summary>
        Task<List<WinningNumbersBanner>> GetBannersAsync();
    }
}
