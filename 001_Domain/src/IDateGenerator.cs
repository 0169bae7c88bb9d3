/*
 * Builds draw date lists from given weekdays and a latest draw, and filters invalid Max2 dates.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public interface IDateGenerator
    {
        List<DateTime> GenerateOneYearOfDates(List<DayOfWeek> days, DateTime latestDraw);
        List<DateTime> GenerateCovid19ExtensionDates(List<DayOfWeek> days, DateTime latestDraw);
        List<DateTime> StripInvalidMax2Dates(List<DateTime> inputDates);
    }
}
