/*
 * Exposes jackpot data and the time of the next post-draw refresh, both taken from repositories
 * pulled out of IRepository at construction. The draw-break methods ask the provider for the next
 * refresh date. If the current local time already lies between that date and 00:05 tomorrow, they
 * return a moment fifteen minutes from now instead. A separate helper converts a DateTime to Unix
 * epoch milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Data;

namespace Domain
{    
    public class JackpotUseCase : IJackpotUseCase
    {
        public DateTime? LastUpdatedDateTime => jackpotRepository.LastUpdatedDateTime;

        private IJackpotRepository jackpotRepository;
        private INextDrawBreakDateProvider nextDrawBreakDateProvider;

        public JackpotUseCase(IRepository repository)
        {
            this.jackpotRepository = repository.JackpotRepository;
            this.nextDrawBreakDateProvider = repository.NextDrawBreakDateProvider;
        }

        public Task<List<Jackpot>> GetJackpotsAsync()
        {
            return jackpotRepository.GetJackpotsAsync();
        }

        public async Task<DateTime> GetNextDrawBreakDate(Game game)
        {
            var nextJackpotDate = await nextDrawBreakDateProvider.GetRefreshDateAsync(game, DateTime.Now);
            return await GetNextDrawBreakTime(nextJackpotDate);
        }

        public async Task<DateTime> GetNextDrawBreakDate()
        {
            var nextJackpotDate = await nextDrawBreakDateProvider.GetRefreshDateAsync(DateTime.Now);
            return await GetNextDrawBreakTime(nextJackpotDate);
        }

        public async Task<DateTime> GetNextDrawBreakTime(DateTime nextJackpotDate)
        {
            return await Task.Run(() =>
            {
                var currentDate = DateTime.Now;
                var refreshEndTime = new TimeSpan(24, 5, 0);
                // Adding 24 h 5 min to today's midnight gives 00:05 tomorrow. Example: with now at
                // 23:00 and nextJackpotDate at 22:30 today, now is inside the window, so 23:15 is
                // returned. A nextJackpotDate still ahead of now is returned unchanged.
                var endOfTheRefreshEndDate = currentDate.Date + refreshEndTime;

                if (CurrentDateIsTheDrawBreak(nextJackpotDate, currentDate, endOfTheRefreshEndDate))
                {
                    currentDate = currentDate.AddMinutes(15);
                    return currentDate;
                }
                return nextJackpotDate;
            });
        }

        private static bool CurrentDateIsTheDrawBreak(DateTime nextJackpotDate, DateTime currentDate, DateTime refreshEndTime)
        {
            return currentDate >= nextJackpotDate && currentDate <= refreshEndTime;
        }

        public long GetDateAsMillisecondsUtc(DateTime date)
        {
            // ToUniversalTime treats both Local and Unspecified kinds as local time.
            var utcDate = date.ToUniversalTime();
            var epochTicks = TimeDifferenceEpochTicks();
            var epochSeconds = epochTicks.TotalSeconds;
            // Subtracting the seconds from 0001-01-01 to 1970-01-01 and dividing the ticks gives
            // Unix milliseconds, so 1970-01-01 00:00:01 UTC becomes 1000. Dates before 1970 would
            // fall below DateTime.MinValue, which makes AddSeconds throw.
            return utcDate.AddSeconds(-epochSeconds).Ticks / TimeSpan.TicksPerMillisecond;
        }

        private TimeSpan TimeDifferenceEpochTicks()
        {        
            return new DateTime(1970, 1, 1) - DateTime.MinValue;
        }
    }
}
