/*
 * Board selector limits, plus and minus images, and a settable picked board count.
 */
namespace Presentation
{
    public interface IBoardSelectorGame
    {
        int    MaxBoards { get; }
        int    MinBoards { get; }
        string PlusImage { get; }
        string MinusImage { get; }
        int    AmountOfBoardsPicked { get; set; }
    }
}
