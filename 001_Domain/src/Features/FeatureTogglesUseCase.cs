/*
 * Exposes the lotto packs toggle by passing the question straight to the injected feature
 * decisions, with no logic of its own.
 */
namespace Domain.Features
{
    public class FeatureTogglesUseCase : IFeatureTogglesUseCase
    {
        private readonly IFeatureDecisions features;

        public FeatureTogglesUseCase(IFeatureDecisions features)
        {
            this.features = features;
        }

        public bool AreLottoPacksEnabled()
        {
            return features.AreLottoPacksEnabled();
        }
    }
}
