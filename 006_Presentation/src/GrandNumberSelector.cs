/*
 * Fixed picker rules: one number is chosen out of a count of seven.
 */
using Domain;

namespace Presentation
{
    public class GrandNumberSelector : INumberSelector
    {
        public int NumberCount => 7;
        public int AmountOfNumbersToSelect => 1;
    }
}
