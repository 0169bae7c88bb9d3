/*
 * Picker rules where the number offered is fixed at construction but the number to select is set
 * later.
 */
using Domain;

namespace Presentation
{
    public class VariableNumberSelector : INumberSelector
    {
        public int NumberCount { get; private set; }
        public int AmountOfNumbersToSelect { get; set; }

        public VariableNumberSelector(int numberCount)
        {
            NumberCount = numberCount;
        }
    }
}
