/*
 * Supplies the weekdays on which each game family draws, as lists that DateGenerator's
 * drawDaysOfWeek parameters accept.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public class DrawDaysOfWeekProvider : IDrawDaysOfWeekProvider
    {
        public List<DayOfWeek> ObtainForMaxGames()
        {
            // Each call returns a new list, so a caller can change it without affecting later
            // calls.
            return new List<DayOfWeek> { DayOfWeek.Tuesday, DayOfWeek.Friday };
        }
        
        public List<DayOfWeek> ObtainForSix49Games()
        {
            return new List<DayOfWeek> { DayOfWeek.Wednesday, DayOfWeek.Saturday };
        }

        public List<DayOfWeek> ObtainForDailyGrand()
        {
            return new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Thursday };
        }

        public List<DayOfWeek> ObtainForAllWeekDays() 
        {
            // Lists all seven days, so date generation keeps every day in its range.
            return new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
        }
    }
}
