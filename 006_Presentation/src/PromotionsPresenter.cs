/*
 * Fetches one promotion and shows it, or shows the no-promotion state when there is none or
 * loading fails. The inherited TryAsync shows the spinner around the fetch.
 */
using System;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public class PromotionsPresenter : BasePresenter
    {
        private readonly IPromotionsUseCase promotionsUseCase;
        private IPromotionView promotionView;
        private IPromotionsAdapter promotionsAdapter;

        public PromotionsPresenter(IUseCases useCases, IPromotionView promoView, IPromotionsAdapter adapter = null) : base(promoView)
        {
            promotionsUseCase = useCases.PromotionsUseCase;
            promotionView = promoView;
            // The adapter is optional; passing null uses PromotionsAdapter.
            promotionsAdapter = adapter ?? new PromotionsAdapter();
        }

        /// <summary>
        /// Both overrides show the no-promotion state in place of the connection and generic error
        /// screens.
        /// </summary>
        public override void GenericErrorHandling(Exception e) => promotionView.DisplayNoPromotion();

        public override void NoInternetConnectionHandling(Exception e) => promotionView.DisplayNoPromotion();

        public async Task FetchPromotionAsync() =>
            await TryAsync(
                async () =>
                {
                    var promo = await promotionsUseCase.GetPromotionAsync();

                    // Returning here completes the task normally, so the spinner wrapper still
                    // hides the spinner.
                    if (promo == null)
                    {
                        promotionView.DisplayNoPromotion();
                        return;
                    }

                    var promoViewModel = promotionsAdapter.Convert(promo);

                    promotionView.DisplayPromotion(promoViewModel);
                });
    }
}
