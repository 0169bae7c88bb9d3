/*
 * Fetches jackpots and reports when they were last updated, if ever.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IJackpotRepository
    {
        DateTime? LastUpdatedDateTime { get; }
        Task<List<Jackpot>> GetJackpotsAsync();
    }
}
