/*
 * Builds domain models from network results: winning numbers, tracked winners, text banners from
 * key-value pairs, and jackpot banners from the jackpots response.
 */
using System.Collections.Generic;

using Domain;

namespace Data
{
    public interface IWinningNumbersRepositoryAdapter
    {
        WinningNumbers Convert(WinningNumbersResponse response);
        TrackedWinners Convert(WinTrackerResponse response);
        List<WinningNumbersTextBanner> ConvertToTextBanners(Dictionary<string, string> keyValuePairs);
        List<WinningNumbersJackpotBanner> ConvertToJackpotBanners(JackpotsResponse networkResult);
    }
}
