/*
 * Holds named on/off feature flags in a dictionary, which is either empty or taken from loaded
 * configuration, and lets callers set, query or read them all.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Initialisation
{
    public class FeatureRouter
    {
        private readonly Dictionary<string, bool> flags;

        public FeatureRouter()
        {
            flags = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Keeps the given dictionary itself, so later SetFlag calls also change the caller's
        /// dictionary.
        /// </summary>
        public FeatureRouter(Dictionary<string, bool> featureToggleFlags)
        {
            flags = featureToggleFlags;
        }

        public void SetFlag(string featureKey, bool isOn)
        {
            if (flags.ContainsKey(featureKey))
            {
                flags[featureKey] = isOn;
            }
            else
            {
                flags.Add(featureKey, isOn);
            }
        }

        public bool GetFlag(string featureKey)
        {
            // An unknown key reads as off; for example, GetFlag("x") on an empty router returns
            // false.
            return flags.ContainsKey(featureKey) && flags[featureKey];
        }

        public Dictionary<string, bool> GetConfig()
        {
            return flags;
        }
    }
}
