/*
 * Builds the app's use cases at startup. It wires the environment, network and repository from the
 * device, tries to restore the saved environment, then loads feature toggles from an embedded JSON
 * resource.
 */
using System;
using System.Threading.Tasks;
using Data;
using Domain;
using Plugin.StoreReview;

namespace Initialisation
{
    public static class Context
    {
        /// <summary>
        /// Stays null until InitialiseAsync completes, so callers must await that first.
        /// </summary>
        public static IUseCases UseCases { get; private set; }

        public static async Task InitialiseAsync(IDevice device)
        {
            var environmentProvider = new EnvironmentProvider(device.DeviceType);
            var network = new GatewayNetwork(new Gateway(environmentProvider.Default(), device), environmentProvider);
            IRepository repository = new Repository(network, device.Storage, device.Analytics);

            // Any exception from restoring the saved environment is swallowed, so startup still
            // reaches feature setup and UseCases is still assigned.
            try
            {
                await repository.SetupSavedEnvironmentAsync();
            }
            catch
            {
            }

            var feature = InitialiseFeatureManagement();
            UseCases = new UseCases(repository, feature, CrossStoreReview.Current);
        }

        private static FeatureDecisions InitialiseFeatureManagement()
        {
            var config = new StaticFeatureToggleConfig(new EmbeddedTextFileIO<StaticFeatureToggleConfig>());
            var dictionary = config.ReadConfiguration("Initialisation.FeatureToggleConfig.json");
            var features = new FeatureRouter(dictionary);
            return new FeatureDecisions(features);
        }
    }
}
