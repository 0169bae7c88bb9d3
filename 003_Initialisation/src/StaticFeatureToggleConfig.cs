/*
 * Turns an embedded JSON resource into a feature-flag dictionary, reading the text through an
 * injected IEmbeddedTextFileIO.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Initialisation
{
    public class StaticFeatureToggleConfig : IFeatureToggleConfig
    {
        private readonly IEmbeddedTextFileIO fileIo;

        public StaticFeatureToggleConfig(IEmbeddedTextFileIO fileIO)
        {
            fileIo = fileIO;
        }

        public Dictionary<string, bool> ReadConfiguration(string resourceName)
        {
            var rawJsonFile = fileIo.ReadFile(resourceName);

            try
            {
                // Blank text and JSON that fails to parse both give an empty dictionary, so every
                // flag then reads as off instead of startup failing.
                return string.IsNullOrWhiteSpace(rawJsonFile) ? new Dictionary<string, bool>() : JsonConvert.DeserializeObject<Dictionary<string, bool>>(rawJsonFile);
            }
            catch (Exception)
            {
                return new Dictionary<string, bool>();
            }
        }
    }
}
