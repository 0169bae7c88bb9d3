/*
 * Fixed picker rules set once at construction: how many numbers are offered and how many the user
 * must choose.
 */
using Domain;

namespace Presentation
{
    public class NumberSelector : INumberSelector
    {
        public int NumberCount { get; private set; }
        public int AmountOfNumbersToSelect { get; private set; }
        
        public NumberSelector(int numberCount, int amountOfNumbersToSelect)
        {
            NumberCount = numberCount;
            AmountOfNumbersToSelect = amountOfNumbersToSelect;
        }
    }
}
