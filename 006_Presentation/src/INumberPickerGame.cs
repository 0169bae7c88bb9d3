/*
 * Number picker game data: how many numbers exist and how many to pick, plus background, logo,
 * header and brand colour asset names.
 */
namespace Presentation
{
    public interface INumberPickerGame
    {
        int NumberCount { get; }
        int AmountOfNumbersToSelect { get; }
        string BallBackground { get; }
        string SelectedNumbersBackground { get; }
        string HeaderBackground { get; }
        string ToolbarBackground { get; }
        string Logo { get; }
        string HeaderLogo { get; }
        string BrandColour { get; }
    }
}
