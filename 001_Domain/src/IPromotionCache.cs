/*
 * Stores cached promotions and looks them up by promotion id.
 */
namespace Domain
{
    public interface IPromotionCache
    {
        CachedPromotion GetPromotion(string id);

        void AddPromotion(CachedPromotion promotion);
    }
}
