/*
 * Builds lists of draw dates by walking backward one day at a time from a start date to an end
 * date, keeping days whose weekday is in the given set and that are not after latestDraw. The
 * public entry points differ only in how they choose that range: explicit dates, a month count,
 * twelve months back from today, or a COVID-19 extension window worked out from today's date.
 * Today comes from an injected ITimeProvider, so every date-dependent result follows whatever that
 * provider returns. StripInvalidMax2Dates is a separate filter applied to a list that has already
 * been built.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public class DateGenerator : IDateGenerator
    {
        /// <summary>
        /// Day of month shared by the affected-date window, the end of the pre-October range and
        /// the start of the post-September range.
        /// </summary>
        private const int covid19ExtensionBoundaryDay = 17;

        private readonly ITimeProvider timeProvider;

        public DateGenerator(ITimeProvider timeProvider = null)
        {
            // A null argument falls back to the system clock.
            this.timeProvider = timeProvider ?? new DefaultTimeProvider();
        }

        public List<DateTime> GenerateDatesFor(DateTime startDate, DateTime endDate, List<DayOfWeek> drawDaysOfWeek, DateTime latestDraw)
        {
            return GenerateDates(drawDaysOfWeek, latestDraw, startDate, endDate);
        }

        /// <summary>
        /// Walks back the given number of months from startDate, with both ends included.
        /// </summary>
        public List<DateTime> GenerateDatesFor(int months, DateTime startDate, List<DayOfWeek> drawDaysOfWeek, DateTime latestDraw)
        {
            return GenerateDates(drawDaysOfWeek, latestDraw, startDate, months);
        }

        public List<DateTime> GenerateOneYearOfDates(List<DayOfWeek> drawDaysOfWeek, DateTime latestDraw)
        {
            // Example: today 2024-03-15 yields draw days from 2024-03-15 back to 2023-03-15.
            var currentDate = timeProvider.Today.Date; 
            return GenerateDatesFor(12, currentDate, drawDaysOfWeek, latestDraw);
        }
        
        public List<DateTime> GenerateCovid19ExtensionDates(List<DayOfWeek> drawDaysOfWeek, DateTime latestDraw)
        {
            var minAffectedCurrentDate = new DateTime(2020, 4, covid19ExtensionBoundaryDay);
            var maxAffectedCurrentDate = new DateTime(2021, 3, covid19ExtensionBoundaryDay);
            var currentDate = timeProvider.Today.Date;
            
            // Outside 2020-04-17 through 2021-03-17 inclusive there are no extension dates, so an
            // empty list is returned.
            if (!CurrentDateIsSubjectToSeeingExtensions(minAffectedCurrentDate, maxAffectedCurrentDate, currentDate))
            {
                return new List<DateTime>();
            }

            Tuple<DateTime, DateTime> datesRange;
            if (CurrentDateIsBeforeOctoberCutoff(currentDate))
            {
                datesRange = CalculateRangeForPreOctoberExtension(currentDate);
            }
            else
            {
                datesRange = CalculateRangeForPostSeptemberExtension(currentDate);
            }

            // Item1 is the newer date the walk starts from, and Item2 is the older date it stops
            // at.
            return GenerateDates(drawDaysOfWeek, latestDraw, datesRange.Item1, datesRange.Item2);
        }

        public List<DateTime> StripInvalidMax2Dates(List<DateTime> inputDates)
        {
            const int max2CutoffYear = 2019;
            const int max2CutoffMonth = 5;
            const int max2CutoffDay = 14;

            var max2Cutoff = new DateTime(max2CutoffYear, max2CutoffMonth, max2CutoffDay);

            var datesToReturn = new List<DateTime>();
            // Input order is kept; only entries that fail IsValidMaxDate are dropped.
            foreach (DateTime date in inputDates)
            {
                if (IsValidMaxDate(max2Cutoff, date))
                {
                    datesToReturn.Add(date);
                }
            }
            return datesToReturn;
        }

        private bool IsValidMaxDate(DateTime max2Cutoff, DateTime date)
        {
            // Only Tuesdays before the cutoff are rejected. For example, Tuesday 2019-05-07 is
            // dropped, while Friday 2019-05-10 and Tuesday 2019-05-14 are kept.
            return date >= max2Cutoff || !(date.DayOfWeek == DayOfWeek.Tuesday);
        }

        private bool CurrentDateIsBeforeOctoberCutoff(DateTime currentDate)
        {
            const int octoberCutoffYear = 2020;
            const int octoberCutoffMonth = 10;
            const int octoberCutoffDay = 1;

            var octoberCutoff = new DateTime(octoberCutoffYear, octoberCutoffMonth, octoberCutoffDay);
            return currentDate < octoberCutoff;
        }

        private Tuple<DateTime, DateTime> CalculateRangeForPreOctoberExtension(DateTime currentDate)
        {
            // Example: today 2020-06-20 gives 2019-06-20, which is shifted back three months (June
            // minus 3) to 2019-03-20, so the walk ends at 2019-03-17. In April the shift is one
            // month, which also lands in March.
            var minDate = currentDate.AddYears(-1);
            var extendedMinDate = minDate.AddMonths(-(currentDate.Month - 3));

            var maxDate = new DateTime(extendedMinDate.Year, extendedMinDate.Month, covid19ExtensionBoundaryDay);
            return new Tuple<DateTime, DateTime>(minDate, maxDate);
        }

        private Tuple<DateTime, DateTime> CalculateRangeForPostSeptemberExtension(DateTime currentDate)
        {
            const int covid19ExtensionStartYear = 2019;
            const int covid19ExtensionStartMonth = 9;

            var minDate = new DateTime(covid19ExtensionStartYear, covid19ExtensionStartMonth, covid19ExtensionBoundaryDay);

            // Capping the day at 17 keeps this date at or before the 2019-09-17 start before any
            // months are removed.
            var maxDate = new DateTime(covid19ExtensionStartYear, covid19ExtensionStartMonth, Math.Min(currentDate.Day, covid19ExtensionBoundaryDay));
            // Example: today 2020-11-05 gives 2019-09-05, moved back 4 months to 2019-05-05, so
            // the walk runs from 2019-09-17 down to 2019-05-05. In March 2021 no months are
            // removed.
            var extensionNumberOfMonths = GetNumberOfExtensionMonths(currentDate);
            maxDate = maxDate.AddMonths(-extensionNumberOfMonths);

            return new Tuple<DateTime, DateTime>(minDate, maxDate);
        }

        private bool CurrentDateIsSubjectToSeeingExtensions(DateTime minAffectedCurrentDate, DateTime maxAffectedCurrentDate, DateTime currentDate)
        {        
            return currentDate >= minAffectedCurrentDate && currentDate <= maxAffectedCurrentDate;
        }

        private int GetNumberOfExtensionMonths(DateTime currentDate)
        {
            int numberOfMonths;
            // October through February map to 5 down to 1 months, one fewer for each later month,
            // and any other month gives 0. Within the affected window, only March 2021 reaches the
            // default.
            switch (currentDate.Month)
            {
                case 10:
                {
                    numberOfMonths = 5;
                    break;
                }

                case 11:
                {
                    numberOfMonths = 4;
                    break;
                }

                case 12:
                {
                    numberOfMonths = 3;
                    break;
                }

                case 1:
                {
                    numberOfMonths = 2;
                    break;
                }

                case 2:
                {
                    numberOfMonths = 1;
                    break;
                }

                default:
                {
                    numberOfMonths = 0;
                    break;
                }
            }

            return numberOfMonths;
        }

        private List<DateTime> GenerateDates(List<DayOfWeek> drawDaysOfWeek, DateTime latestDraw, DateTime startDate, int extendedMonthsCount)
        {
            // Example: startDate 2024-03-15 with 3 months gives endDate 2023-12-15. A negative
            // count puts the end after the start, which yields an empty list.
            var endDate = startDate.AddMonths(-extendedMonthsCount);
            return GenerateDates(drawDaysOfWeek, latestDraw, startDate, endDate);
        }

        private List<DateTime> GenerateDates(List<DayOfWeek> drawDaysOfWeek, DateTime latestDraw, DateTime startDate, DateTime endDate)
        {
            var dates = new List<DateTime>();

            // Walks from newest to oldest, so the list comes out in descending order; a start
            // earlier than the end yields an empty list. The time of day on startDate is carried
            // through each step and compared against endDate as is.
            for (var currentDate = startDate; currentDate >= endDate; currentDate = currentDate.AddDays(-1))
            {   
                // Dates after latestDraw are left out even when they fall on a draw weekday.
                if (drawDaysOfWeek.Contains(currentDate.DayOfWeek) && currentDate <= latestDraw)
                {
                    dates.Add(currentDate);
                }
            }

            return dates;
        }
    }
}
