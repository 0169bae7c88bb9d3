/*
 * Fetches jackpots and their last update time, finds next draw break dates and times, and converts
 * dates to UTC milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IJackpotUseCase
    {
        DateTime? LastUpdatedDateTime { get; }
        Task<List<Jackpot>> GetJackpotsAsync();
        Task<DateTime> GetNextDrawBreakDate(Game game);
        Task<DateTime> GetNextDrawBreakDate();
        Task<DateTime> GetNextDrawBreakTime(DateTime nextJackpotDate);
        long GetDateAsMillisecondsUtc(DateTime date);
    }
}
