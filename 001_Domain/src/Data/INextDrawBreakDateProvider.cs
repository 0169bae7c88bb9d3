/*
 * Contract for computing a refresh date from a current date, optionally for one specific game.
 */
using System;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public interface INextDrawBreakDateProvider
    {
        Task<DateTime> GetRefreshDateAsync(Game game, DateTime currentDate);
        Task<DateTime> GetRefreshDateAsync(DateTime currentDate);
    }
}
