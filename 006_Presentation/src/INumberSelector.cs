/*
 * Number selector counts: total numbers and how many to select.
 */
namespace Presentation
{
    public interface INumberSelector
    {
        int NumberCount { get; }
        int AmountOfNumbersToSelect { get; }
    }
}
