/*
 * Turns the push settings screen into a preferences dictionary and sends it through the
 * preferences use case. Jackpot thresholds arrive as indexes and are mapped to values by the two
 * injected providers. Sending is wrapped in the base class's TryAsync, and a false result from the
 * use case shows the generic error screen. Disabling push sends a dictionary that holds only the
 * push flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public class PushPreferencesPresenter : ErrorHandlingPresenter
    {
        private IPreferencesUseCase preferencesUseCase;
        private readonly JackpotThresholdValueProvider lmaxThresholdProvider;
        private readonly JackpotThresholdValueProvider six49ThresholdProvider;
        private readonly IErrorHandlingView view;

        public PushPreferencesPresenter(IErrorHandlingView view,
                                        IUseCases useCases,
                                        JackpotThresholdValueProvider lmaxThresholdProvider,
                                        JackpotThresholdValueProvider six49ThresholdProvider) : base(view)
        {
            preferencesUseCase = useCases.PreferencesUseCase;
            this.view = view;
            this.lmaxThresholdProvider = lmaxThresholdProvider;
            this.six49ThresholdProvider = six49ThresholdProvider;
        }

        public async Task SetPreferencesAsync(PushPreferencesViewModel preferencesViewModel)
        {
            var builder = new PushPreferencesBuilder().WithPushEnabled(preferencesViewModel.PushEnabled)
                                                      .WithMarketingEnabled(preferencesViewModel.OffersOn)
                                                      .WithLottoMaxEnabled(preferencesViewModel.LmaxJackpotOn)
                                                      .WithLotto649Enabled(preferencesViewModel.Six49JackpotOn);

            // A threshold is only added when its toggle is on; otherwise the dictionary holds just
            // the enabled flag, set to false.
            if (preferencesViewModel.LmaxJackpotOn)
            {
                builder.WithLottoMax(GetLmaxThresholdValue(preferencesViewModel.LmaxJackpotThreshold));
            }

            if (preferencesViewModel.Six49JackpotOn)
            {
                builder.WithLotto649(GetSix49ThresholdValue(preferencesViewModel.Six49JackpotThreshold));
            }

            await SetPreferencesAsync(builder.Build());
        }

        public async Task SetPreferencesAsync(Dictionary<string, object> prefs)
        {
            await TryAsync(async () =>
            {
                // A false result from the use case shows the generic error screen here, apart from
                // whatever TryAsync does with exceptions.
                if (!await preferencesUseCase.SetPreferencesAsync(prefs))
                {
                    view.ShowGenericErrorScreen();
                }
            });
        }

        public Task SetPushDisabledAsync()
        {
            // Only the "pushEnabled" key, set to "false", is sent; the marketing and jackpot keys
            // are left out.
            return SetPreferencesAsync(new PushPreferencesBuilder().WithPushEnabled(false).Build());
        }

        /// <summary>
        /// Maps a picker index to the matching threshold value from the Lotto Max provider.
        /// </summary>
        public string GetLmaxThresholdValue(int forIndex)
        {
            return lmaxThresholdProvider.ObtainFor(forIndex);
        }

        public string GetSix49ThresholdValue(int forIndex)
        {
            return six49ThresholdProvider.ObtainFor(forIndex);
        }

        public void FetchPreferencesServiceNotifications()
        {
            // Passes straight through to the use case, with no error handling here.
            preferencesUseCase.FetchPreferencesServiceNotifications();
        }

    }
}
