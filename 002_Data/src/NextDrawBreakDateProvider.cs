/*
 * Computes when draw data should next refresh: a day offset chosen from the current weekday is
 * added to the current date, and then the time is set to 9 pm. The Game overload covers Lotto Max
 * (Tuesday, Friday) and Lotto 6/49 (Wednesday, Saturday). The other overload uses a combined
 * Tuesday, Wednesday, Friday and Saturday schedule. Each offset is (target - today + 7) % 7 with
 * Sunday as 0, so a draw day itself gives 0.
 */
using System;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public class NextDrawBreakDateProvider : INextDrawBreakDateProvider
    {
        /// <summary>
        /// For any game other than LottoMax and Lotto649, this throws InvalidOperationException
        /// when awaited.
        /// </summary>
        public async Task<DateTime> GetRefreshDateAsync(Game game, DateTime currentDate)
        {
            double daysToAdd = await GetDaysToAdd(game, currentDate);

            var dateOfDraw = currentDate.AddDays(daysToAdd);

            return SetDateToDrawTime(dateOfDraw);
        }

        public async Task<DateTime> GetRefreshDateAsync(DateTime currentDate)
        {
            double daysToAdd = await GetDaysToAdd(currentDate);

            var dateOfDraw = currentDate.AddDays(daysToAdd);

            return SetDateToDrawTime(dateOfDraw);
        }

        private DateTime SetDateToDrawTime(DateTime dateOfDraw)
        {
            var timeOfDraw = new TimeSpan(21, 0, 0);  //9pm

            // Drops the time of day. For example, Thursday 10:30 for Lotto 6/49 (offset 2) becomes
            // Saturday 21:00. On a draw day the result is that same day's 21:00.
            return dateOfDraw.Date + timeOfDraw;
        }

        private async Task<double> GetDaysToAdd(DateTime currentDate)
        {
            return await Task.Run(() =>
            {
                // Sunday to Tuesday aim at Tuesday: Sunday gives 2, Monday 1 and Tuesday 0.
                if(currentDate.DayOfWeek <= DayOfWeek.Tuesday || currentDate.DayOfWeek > DayOfWeek.Saturday)
                {
                    return ((int)DayOfWeek.Tuesday - (int)currentDate.DayOfWeek + 7) % 7;
                }

                if(currentDate.DayOfWeek == DayOfWeek.Wednesday)
                {
                    return ((int)DayOfWeek.Wednesday - (int)currentDate.DayOfWeek + 7) % 7;
                }

                // Thursday gives 1 and Friday gives 0.
                if(currentDate.DayOfWeek <= DayOfWeek.Friday && currentDate.DayOfWeek > DayOfWeek.Wednesday)
                {
                    return ((int)DayOfWeek.Friday - (int)currentDate.DayOfWeek + 7) % 7;
                }


                if(currentDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    return ((int)DayOfWeek.Saturday - (int)currentDate.DayOfWeek + 7) % 7;
                }

                throw new InvalidOperationException();
            });
        }

        private async Task<double> GetDaysToAdd(Game game, DateTime currentDate)
        {
            return await Task.Run(() =>
            {
                if(game == Game.LottoMax)
                {
                    // Saturday to Tuesday go to Tuesday: Saturday gives 3, Sunday 2 and Monday 1.
                    if(currentDate.DayOfWeek <= DayOfWeek.Tuesday || currentDate.DayOfWeek > DayOfWeek.Friday)
                    {
                        return ((int)DayOfWeek.Tuesday - (int)currentDate.DayOfWeek + 7) % 7;
                    }

                    // Wednesday gives 2, Thursday 1 and Friday 0.
                    if(currentDate.DayOfWeek <= DayOfWeek.Friday && currentDate.DayOfWeek > DayOfWeek.Tuesday)
                    {
                        return ((int)DayOfWeek.Friday - (int)currentDate.DayOfWeek + 7) % 7;
                    }
                }
                else if(game == Game.Lotto649)
                {
                    // Sunday to Wednesday go to Wednesday: Sunday gives 3, Monday 2 and Tuesday 1.
                    if(currentDate.DayOfWeek <= DayOfWeek.Wednesday || currentDate.DayOfWeek > DayOfWeek.Saturday)
                    {
                        return ((int)DayOfWeek.Wednesday - (int)currentDate.DayOfWeek + 7) % 7;
                    }

                    // Thursday gives 2, Friday 1 and Saturday 0.
                    if(currentDate.DayOfWeek <= DayOfWeek.Saturday && currentDate.DayOfWeek > DayOfWeek.Wednesday)
                    {
                        return ((int)DayOfWeek.Saturday - (int)currentDate.DayOfWeek + 7) % 7;
                    }
                }

                throw new InvalidOperationException();
            });
        }
    }

}
