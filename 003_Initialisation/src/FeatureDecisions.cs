/*
 * Answers domain questions about enabled features by looking up fixed keys in a FeatureRouter.
 */
using Domain;

namespace Initialisation
{
    public class FeatureDecisions : IFeatureDecisions
    {
        private const string lottoPacksFeatureKey = "lotto-packs";
        private readonly FeatureRouter features;

        public FeatureDecisions(FeatureRouter features)
        {
            this.features = features;
        }

        /// <summary>
        /// Returns false when the key is absent from the loaded configuration.
        /// </summary>
        public bool AreLottoPacksEnabled()
        {
            return features.GetFlag(lottoPacksFeatureKey);
        }
    }
}
