/*
 * Copies a domain Promotion's id, content URI and image URI into a PromotionViewModel.
 */
using Domain;

namespace Presentation
{
    public class PromotionsAdapter : IPromotionsAdapter
    {
        public PromotionViewModel Convert(Promotion promo) =>
            new PromotionViewModel
            {
                Id = promo.Id,
                Content = promo.ContentUri,
                Image = promo.ImageUri
            };
    }
}
