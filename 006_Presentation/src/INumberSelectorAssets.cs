/*
 * Ball and selected-numbers background names for a number selector.
 */
namespace Presentation
{
    public interface INumberSelectorAssets
    {
        string BallBackground { get; }
        string SelectedNumbersBackground { get; }
    }
}
