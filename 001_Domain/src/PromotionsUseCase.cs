/*
 * Chooses at most one promotion to show. Only promotions inside their date window are kept, and of
 * those only the first is considered. It is returned when its launch-count trigger is reached or
 * enough days have passed since the last app launch. Each check that passes writes a new trigger
 * for that promotion into the promotion cache, so the cache holds state across calls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class PromotionsUseCase : IPromotionsUseCase
    {
        private readonly IPromotionsRepository repository;
        private readonly ITimeProvider timeProvider;

        private IPromotionCache PromotionCache => repository.PromotionCache;

        public PromotionsUseCase(IRepository repository, ITimeProvider timeProvider = null)
        {
            this.repository = repository.PromotionsRepository;
            // A null time provider falls back to DefaultTimeProvider.
            this.timeProvider = timeProvider ?? new DefaultTimeProvider();
        }

        public async Task<Promotion> GetPromotionAsync()
        {
            // The date filter keeps repository order, so whichever eligible promotion comes first
            // wins.
            var eligiblePromos = (await repository.GetPromotionsAsync()).Where(p => IsDateValid(p)).ToList();

            if (eligiblePromos.Count == 0)
            {
                return null;
            }

            var promotion = eligiblePromos.First();

            // || short-circuits: when the frequency check passes, the recency check and its cache
            // update never run.
            if (ShouldDisplayBasedOnFrequency(promotion) || ShouldDisplayBasedOnRecentcy(promotion))
            {
                return promotion;
            }

            return null;
        }

        private bool ShouldDisplayBasedOnRecentcy(Promotion promotion)
        {
            // The promotion becomes due Recentcy days after the last launch date. Example: last
            // launch on day 1 with Recentcy 3 is due from day 4 onward, because the comparison is
            // >=.
            var promotionLastAppLaunchDate = repository.GetLastAppLaunchDate().AddDays(promotion.Recentcy);
            var isAfterRecentcy = timeProvider.Today >= promotionLastAppLaunchDate;

            if (isAfterRecentcy)
            {
                var cachedPromotion = PromotionCache.GetPromotion(promotion.Id) ??
                                     new CachedPromotion(promotion);
                UpdateAppLaunchCountToTrigger(cachedPromotion);
            }

            return isAfterRecentcy;
        }

        private void UpdateAppLaunchCountToTrigger(CachedPromotion promo)
        {
            // The next trigger is Frequency + 1 launches ahead: launch count 10 with Frequency 2
            // gives 13. The entry is then written back to the cache.
            promo.AppLaunchCountToTrigger = repository.GetAppLaunchCount() + promo.Frequency + 1;
            PromotionCache.AddPromotion(promo);
        }

        private bool ShouldDisplayBasedOnFrequency(Promotion promotion)
        {
            var cachedPromotion = PromotionCache.GetPromotion(promotion.Id) ??
                                  new CachedPromotion(promotion);

            // A zero trigger counts as due, and so does an exact match with the current launch
            // count. A launch count already past the trigger does not count as due.
            if(cachedPromotion.AppLaunchCountToTrigger == 0 ||
                cachedPromotion.AppLaunchCountToTrigger == repository.GetAppLaunchCount())
            {
                UpdateAppLaunchCountToTrigger(cachedPromotion);
                return true;
            }

            return false;
        }

        private bool IsDateValid(Promotion promotion)
        {
            // Both ends of the window are inclusive.
            return timeProvider.Today >= promotion.DateFrom &&
                   timeProvider.Today <= promotion.DateTo;
        }
    }
}
