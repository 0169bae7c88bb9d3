/*
 * Tests the date and pick rules with no server. DateGenerator is given a pinned day through
 * FixedDay, while the draw dates and auto picks come from use cases built by an offline Context.
 * Random picks are checked over many rounds rather than against fixed values.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ConsoleHost;
using Domain;
using Initialisation;
using Xunit;

namespace Tests
{
    /// <summary>Rules the winning numbers and builder jobs rest on, with no server (the device is offline).</summary>
    public class DomainRulesTests
    {
        /// <summary>
        /// FixedDay pins Today so that the generated dates do not depend on the real clock.
        /// </summary>
        class FixedDay : ITimeProvider
        {
            public DateTime Today { get; set; }
        }

        /// <summary>
        /// Each call re-initialises the static Context with a fresh offline device and returns its
        /// use cases.
        /// </summary>
        static async Task<IUseCases> OfflineUseCases()
        {
            await Context.InitialiseAsync(new ConsoleDevice(new DeviceStorage()) { Connected = false, Print = _ => { } });
            return Context.UseCases;
        }

        static readonly DayOfWeek[] TuesdayFriday = { DayOfWeek.Tuesday, DayOfWeek.Friday };

        [Fact]
        public void AYearOfDrawDatesRunsNewestFirstOnDrawDaysUpToTheLatestDraw()
        {
            // Today is Friday 2021-03-05 and the latest draw is Tuesday 2021-03-02. That gives 52
            // weeks × 2 days = 104 dates, running from 2021-03-02 back to Friday 2020-03-06, and
            // today itself is not included.
            var dates = new DateGenerator(new FixedDay { Today = new DateTime(2021, 3, 5) })
                .GenerateOneYearOfDates(TuesdayFriday.ToList(), new DateTime(2021, 3, 2));

            Assert.Equal(104, dates.Count);
            Assert.Equal((new DateTime(2021, 3, 2), new DateTime(2020, 3, 6)), (dates.First(), dates.Last()));
            Assert.Equal(dates.OrderByDescending(d => d), dates);
            Assert.All(dates, d => Assert.Contains(d.DayOfWeek, TuesdayFriday));
        }

        [Fact]
        public void ExtensionDatesDependOnTodayAndOldMaxTuesdaysAreStripped()
        {
            (DateTime, DateTime)? Range(DateTime today)
            {
                var dates = new DateGenerator(new FixedDay { Today = today }).GenerateCovid19ExtensionDates(TuesdayFriday.ToList(), today);
                return dates.Count == 0 ? null : (dates.First(), dates.Last());
            }

            // The same call depends on today. On 2021-03-18 no dates are expected, on 2020-06-10
            // the dates run from 2019-06-07 back to 2019-03-19, and on 2020-11-05 they run from
            // 2019-09-17 back to 2019-05-07.
            Assert.Null(Range(new DateTime(2021, 3, 18)));
            Assert.Equal((new DateTime(2019, 6, 7), new DateTime(2019, 3, 19)), Range(new DateTime(2020, 6, 10)));
            Assert.Equal((new DateTime(2019, 9, 17), new DateTime(2019, 5, 7)), Range(new DateTime(2020, 11, 5)));
            // Tuesday 2019-05-07 is dropped, while Friday 2019-05-10 and the later Tuesday
            // 2019-05-14 are kept.
            var stripped = new DateGenerator().StripInvalidMax2Dates(new[] { new DateTime(2019, 5, 7), new DateTime(2019, 5, 10), new DateTime(2019, 5, 14) }.ToList());
            Assert.Equal(new[] { new DateTime(2019, 5, 10), new DateTime(2019, 5, 14) }, stripped);
        }

        [Fact]
        public async Task DrawDatesFollowEachGamesDrawDaysBackOneYear()
        {
            var winningNumbers = (await OfflineUseCases()).WinningNumbersUseCase;
            // The latest draw is relative to the real today, so the asserts below use ranges
            // rather than fixed dates.
            var latestDraw = DateTime.Today.AddDays(-10);

            var max = winningNumbers.GetDrawDates(Game.WesternMax, latestDraw);
            var dailyGrand = winningNumbers.GetDrawDates(Game.DailyGrand, latestDraw);

            Assert.All(max, d => Assert.Contains(d.DayOfWeek, TuesdayFriday));
            Assert.All(dailyGrand, d => Assert.Contains(d.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Thursday }));
            Assert.All(max.Concat(dailyGrand), d => Assert.InRange(d, DateTime.Today.AddYears(-1), latestDraw));
            // With draws twice a week the gaps are at most 4 days (Tuesday to Friday is 3, Friday
            // to Tuesday is 4), so the newest date must fall within 4 days of the latest draw and
            // the oldest within 4 days of a year ago.
            Assert.True(max.First() > latestDraw.AddDays(-4) && max.Last() < DateTime.Today.AddYears(-1).AddDays(4));
            // Keno is expected to give no draw dates.
            Assert.Empty(winningNumbers.GetDrawDates(Game.Keno, latestDraw));
        }

        [Fact]
        public async Task AutoPicksStayInTheirRangeAndBoxPicksNeverRepeatOneDigit()
        {
            var builder = (await OfflineUseCases()).TicketBuilderUseCase;

            // Asking for 7 numbers out of 1 to 7 forces every number, and the result is expected
            // in ascending order.
            Assert.Equal(Enumerable.Range(1, 7), builder.GenerateAutoPick(1, 7, 7));
            // Pick2, Pick3 and Pick4 are expected to give as many digits as their number, and Keno
            // is expected to give 2.
            Assert.Equal(new[] { 2, 3, 4, 2 }, new[] { Game.Pick2, Game.Pick3, Game.Pick4, Game.Keno }.Select(g => builder.GeneratePickGameAutoPick(g, true).Count));
            // The picks are random, so the rules are checked over 200 rounds.
            for (var draw = 0; draw < 200; draw++)
            {
                var box = builder.GeneratePickGameAutoPick(Game.Pick2, false);
                // With false as the second argument, the two Pick2 digits must differ, and every
                // digit stays between 0 and 9.
                Assert.NotEqual(box[0], box[1]);
                Assert.All(box.Concat(builder.GeneratePickGameAutoPick(Game.Pick3, true)), d => Assert.InRange(d, 0, 9));
            }
        }
    }
}
