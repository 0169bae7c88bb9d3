/*
 * Lotto Max thresholds: index 0 gives "All", indexes 1 and 2 give the two amounts, and index 3
 * onward gives "All".
 */
using System.Collections.Generic;

namespace Presentation
{
    public class LmaxJackpotThresholdProvider : JackpotThresholdValueProvider
    {
        public LmaxJackpotThresholdProvider()
        {
            JackpotThresholds = new List<string>
            {"All", "30000000", "50000000"};
        }
    }
}
