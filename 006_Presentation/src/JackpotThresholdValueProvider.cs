/*
 * Maps a selection index to a threshold string held in the list that subclasses fill.
 */
using System.Collections.Generic;

namespace Presentation
{
    public class JackpotThresholdValueProvider
    {
        protected List<string> JackpotThresholds = new List<string>();

        public string ObtainFor(int forIndex)
        {
            // Any index at or past the end, including on an empty list, gives "All".
            if (forIndex >= JackpotThresholds.Count)
            {
                return "All";
            }
            return JackpotThresholds[forIndex];
        }
    }
}
