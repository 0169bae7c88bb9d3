/*
 * Supplies the draw weekdays for Max games, 649 games, Daily Grand, or every weekday.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public interface IDrawDaysOfWeekProvider
    {
        List<DayOfWeek> ObtainForMaxGames();
        List<DayOfWeek> ObtainForSix49Games();
        List<DayOfWeek> ObtainForDailyGrand();
        List<DayOfWeek> ObtainForAllWeekDays();
    }
}
