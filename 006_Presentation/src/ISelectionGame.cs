/*
 * Selection game that pairs a settable board selection with its assets.
 */
namespace Presentation
{
    public interface ISelectionGame
    {
        IBoardSelection        BoardSelection { get; set; }
        ISelectionGameAssets   SelectionGameAssets { get; set; }
    }
}
