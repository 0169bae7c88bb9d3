/*
 * Sets the 649 threshold options: index 0 is "All", followed by two numeric strings, looked up by
 * index.
 */
using System.Collections.Generic;
namespace Presentation
{
    public class Six49JackpotThresholdProvider : JackpotThresholdValueProvider
    {
        public Six49JackpotThresholdProvider()
        {
            JackpotThresholds = new List<string>() { "All", "10000000", "30000000" };
        }
    }
}
