/*
 * Converts a Domain Promotion into a PromotionViewModel.
 */
using System;
using Domain;

namespace Presentation
{
    public interface IPromotionsAdapter
    {
        PromotionViewModel Convert(Promotion promo);
    }
}
