/*
 * Supplies promotions, their cache, the app launch count and the last app launch date.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Domain
{
    public interface IPromotionsRepository
    {
        IPromotionCache PromotionCache { get; }
        Task<List<Promotion>> GetPromotionsAsync();
        int GetAppLaunchCount();
        DateTime GetLastAppLaunchDate();
    }
}
