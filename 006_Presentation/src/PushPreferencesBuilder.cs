/*
 * Builds a dictionary of push preferences through chained With calls. Each call writes one key and
 * overwrites any earlier value for that key. Push and marketing flags are stored as the text
 * "true" or "false", jackpot flags as bools and thresholds as strings. Build hands back the
 * builder's own dictionary, so With calls made after Build still change it.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class PushPreferencesBuilder
    {
        readonly Dictionary<string, object> preferences;

        public PushPreferencesBuilder()
        {
            preferences = new Dictionary<string, object>();
        }

        const string PushEnabledKey = "pushEnabled";
        public PushPreferencesBuilder WithPushEnabled(bool enabled)
        {
            // bool.ToString gives "True" or "False", and lowercasing turns that into "true" or
            // "false".
            preferences[PushEnabledKey] = enabled.ToString().ToLower();
            return this;
        }

        const string LottoMaxKey = "LottoMax";
        /// <summary>
        /// The Enabled method writes the LottoMaxEnabled key, while WithLottoMax writes the
        /// LottoMax key; the Lotto649 pair follows the same split.
        /// </summary>
        public PushPreferencesBuilder WithLottoMaxEnabled(bool enabled)
        {
            preferences[LottoMaxEnabledKey] = enabled;
            return this;
        }

        const string LottoMaxEnabledKey = "LottoMaxEnabled";
        public PushPreferencesBuilder WithLottoMax(string value)
        {
            preferences[LottoMaxKey] = value;
            return this;
        }

        const string Lotto649Key = "Lotto649";
        public PushPreferencesBuilder WithLotto649Enabled(bool enabled)
        {
            preferences[Lotto649EnabledKey] = enabled;
            return this;
        }

        const string Lotto649EnabledKey = "Lotto649Enabled";
        public PushPreferencesBuilder WithLotto649(string value)
        {
            preferences[Lotto649Key] = value;
            return this;
        }

        const string MarketingKey = "marketingPrefs";
        public PushPreferencesBuilder WithMarketingEnabled(bool enabled)
        {
            preferences[MarketingKey] = enabled.ToString().ToLower();
            return this;
        }

        /// <summary>
        /// Returns the same dictionary instance each time rather than a copy.
        /// </summary>
        public Dictionary<string, object> Build()
        {
            return preferences;
        }
    }
}
