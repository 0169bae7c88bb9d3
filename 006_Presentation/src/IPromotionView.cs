/*
 * Promotion view with base, error and spinner parts; it shows a promotion or none.
 */
namespace Presentation
{
    public interface IPromotionView : IBaseView, IErrorHandlingView, ILoadingView
    {
        void DisplayPromotion(PromotionViewModel promo);
        void DisplayNoPromotion();
    }
}
