/*
 * Reports whether a time falls in the window from the next jackpot time up to 00:05 on the day
 * after that jackpot's date.
 */
using System;

namespace Domain
{
    public class DrawBreakCalculator
    {
        public bool CurrentDateIsTheDrawBreak(DateTime currentDate, DateTime nextJackpotDate)
        {
            // Example: a nextJackpotDate of Friday 22:30 makes the window run until 00:05 on
            // Saturday.
            var refreshEndTime = new TimeSpan(24, 5, 0);
            var endOfTheRefreshEndDate = nextJackpotDate.Date + refreshEndTime;
            return currentDate >= nextJackpotDate && currentDate <= endOfTheRefreshEndDate;
        }
    }
}
