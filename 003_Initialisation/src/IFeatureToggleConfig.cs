/*
 * Contract for loading feature flags, by resource name, as a map from key to on/off.
 */
using System.Collections.Generic;

namespace Initialisation
{
    public interface IFeatureToggleConfig
    {
        Dictionary<string, bool> ReadConfiguration(string resourceName);
    }
}
