/*
 * Saved number view model: name, logo, background colour and total cost text.
 */
namespace Presentation
{
    public interface ISavedNumberViewModel
    {
        string Name { get; set; }
        string Logo { get; set; }
        string BackgroundColour { get; set; }
        string TotalCost { get; set; }
    }
}
