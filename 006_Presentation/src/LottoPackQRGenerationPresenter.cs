/*
 * Drives the QR screen for a lotto pack. The pack is held as a view model and turned back into a
 * domain pack whenever a QR is needed, and its cost and save result are passed to the view. Both
 * constructors fill the same three dependencies; the domain-pack one converts the pack through the
 * adapter first.
 */
using Domain;

namespace Presentation
{
    public class LottoPackQRGenerationPresenter : IQRGenerationPresenter
    {
        private readonly IQRGenerationView view;
        private readonly IUseCases useCases;
        private readonly ITicketBuilderUseCase builderUseCases;

        private readonly LottoPackViewModel packViewModel;

        /// <summary>
        /// Initialized before either constructor body runs, so the domain-pack constructor can
        /// already use it.
        /// </summary>
        private LottoPackSelectionAdapter adapter = new LottoPackSelectionAdapter();

        public LottoPackQRGenerationPresenter(IQRGenerationView view, IUseCases useCases, LottoPackViewModel lottoPack)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;

            packViewModel = lottoPack;
        }

        public LottoPackQRGenerationPresenter(IQRGenerationView view, IUseCases useCases, LottoPack lottoPack)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;

            packViewModel = adapter.Convert(lottoPack);
        }

        public void FetchGeneratedQR()
        {
            // Converts afresh on each call, so changes to the held view model's properties show up
            // in the next QR.
            var lottoPack = adapter.Convert(packViewModel);
            view.DisplayQR(builderUseCases.GetEncodedQR(lottoPack));
        }

        public void SetTotalCost()
        {
            // Uses the raw Cost value with a dollar sign in front, without cents formatting.
            view.SetTotalCost($"${packViewModel.Cost}");
        }

        public bool SaveCurrentQRWithName(string name)
        {
            var savedSuccessfully = builderUseCases.SaveCurrentLottoPackWithName(name);
            if (savedSuccessfully)
            {
                builderUseCases.TriggerAppReviewEvent();
            }

            return savedSuccessfully;
        }

        public void LogTapSaveImage()
        {
        }

        public void LogConfirmSave()
        {
        }

        public void LogTapHomeWithoutSave()
        {
        }

        public void LogConfirmHomeWithoutSave()
        {
        }

        public void LogHomeWithSave()
        {
        }

        public void LogBuilderWithSave()
        {
        }
    }
}
