/*
 * Lists the available lotto packs as view models and, when one is chosen, hands it back to the
 * ticket builder as a domain pack. Both directions go through one adapter created with the
 * presenter.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class LottoPackSelectionPresenter
    {
        private readonly ITicketBuilderUseCase builderUseCase;
        private readonly LottoPackSelectionAdapter adapter;

        public LottoPackSelectionPresenter(IUseCases useCases)
        {
            builderUseCase = useCases.TicketBuilderUseCase;
            adapter = new LottoPackSelectionAdapter();
        }

        public List<LottoPackViewModel> GetPacks()
        {
            var domainPacks = builderUseCase.GetLottoPacks();
            var viewModelsPacks = new List<LottoPackViewModel>();
            foreach (var domainPack in domainPacks)
            {
                var viewModel = adapter.Convert(domainPack);
                viewModelsPacks.Add(viewModel);
            }

            return viewModelsPacks;
        }

        public void OnLottoPackSelected(LottoPackViewModel packModel)
        {
            // The chosen view model is converted into a new LottoPack before the builder saves it.
            var domainPack = adapter.Convert(packModel);
            builderUseCase.SaveLottoPack(domainPack);
        }
    }
}
