/*
 * Pairs a game's board limits and cost with the assets for its selection screens; both parts can
 * be replaced through their setters.
 */
using Domain;

namespace Presentation
{
    public class SelectionGame : ISelectionGame
    {
        public IBoardSelection BoardSelection { get; set; }
        public ISelectionGameAssets SelectionGameAssets { get; set; }

        public SelectionGame(IBoardSelection boardSelection, ISelectionGameAssets selectionGameAssets)
        {
            this.BoardSelection = boardSelection;
            this.SelectionGameAssets = selectionGameAssets;
        }
    }
}
