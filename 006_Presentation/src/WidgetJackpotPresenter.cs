/*
 * Builds jackpot view models for app widgets. A widget's stored configuration is read as JSON, its
 * game is taken from it, and that game's jackpot is fetched and converted by the adapter. The
 * side-by-side call fetches the jackpot list once and always returns exactly two entries, LottoMax
 * first and Lotto649 second; either entry is null when its game has no jackpot in the list.
 */
using Domain;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Presentation
{
    public class WidgetJackpotPresenter : IWidgetJackpotPresenter
    {
        private readonly IJackpotUseCase jackpotUseCase;
        private readonly IJackpotsPresenterAdapter adapter;
        private readonly IWidgetsUseCase widgetsUseCase;

        public WidgetJackpotPresenter(IUseCases useCases, IJackpotsPresenterAdapter jackpotsPresenterAdapter)
        {
            this.jackpotUseCase = useCases.JackpotUseCase;
            this.adapter = jackpotsPresenterAdapter;
            this.widgetsUseCase = useCases.WidgetsUseCase;
        }

        public async Task<JackpotViewModel> GetJackpotViewModelAsync(int appWidgetId)
        {
            var widgetConfig = GetWidgetConfig(appWidgetId);

            // A widget with no stored configuration yields null rather than a view model.
            if (widgetConfig == null)
            {
                return null;
            }

            return await GetJackpotViewModelAsync(widgetConfig.Game);
        }

        public async Task<JackpotViewModel> GetJackpotViewModelAsync(Game game)
        {
            // First throws InvalidOperationException when no jackpot matches the game, whereas the
            // side-by-side method leaves a null entry in that case.
            var jackpot = (await jackpotUseCase.GetJackpotsAsync()).First(j => j.Game == game);
            return adapter.Convert(jackpot);
        }

        public async Task<List<JackpotViewModel>> GetSideBySideJackpotViewModelsAsync()
        {
            JackpotViewModel jackpotVmLmax = null;
            JackpotViewModel jackpotVmL649 = null;

            var jackpots = await jackpotUseCase.GetJackpotsAsync();

            var jackpotLmax = jackpots.FirstOrDefault(j => j.Game == Game.LottoMax);
            if (jackpotLmax != null)
            {
                jackpotVmLmax = adapter.Convert(jackpotLmax);
            }

            var jackpotL649 = jackpots.FirstOrDefault(j => j.Game == Game.Lotto649);
            if (jackpotL649 != null)
            {
                jackpotVmL649 = adapter.Convert(jackpotL649);
            }

            return new List<JackpotViewModel>
            {
                jackpotVmLmax,
                jackpotVmL649
            };
        }

        private JackpotViewModel GetWidgetConfig(int appWidgetId)
        {
            var config = widgetsUseCase.GetWidgetConfig(appWidgetId);
            if (string.IsNullOrEmpty(config))
            {
                return null;
            }

            // The stored configuration is the JSON form of a view model, and the caller above uses
            // only its Game.
            return JsonConvert.DeserializeObject<JackpotViewModel>(config);
        }
    }
}
