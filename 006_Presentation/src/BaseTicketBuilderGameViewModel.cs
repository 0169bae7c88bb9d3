/*
 * Describes a game to the ticket builder screens. One abstract base implements several
 * screen-facing interfaces at once, and two small holders pair games or carry board limits.
 * Subclasses supply image names, picker sizes and the breakdown title through abstract members.
 * Colours, board counts and costs are plain settable state, shared by every screen that receives
 * the base through one of its interfaces.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    /// <summary>
    /// Text colours are derived: DeselectedTextColour reads BrandColour on each access, so setting
    /// BrandColour also changes it.
    /// </summary>
    public abstract class BaseTicketBuilderGameViewModel : IComboPlayGame, INumberPickerGame, IBoardSelectionViewModel, IGameSelectorGame, IBoardSelectorGame, ITicketSummaryGame
    {
        public Game Game { get; set; }
        public decimal CostPerBoard { get; set; }
        public string Logo { get; set; }
        public string BrandColour { get; set; }
        public abstract string SelectedComboBallImage { get; }
        public abstract string DeselectedComboBallImage { get; }
        public string SelectedTextColour => "#FFFFFF";
        public string DeselectedTextColour => BrandColour;
        public string DisabledTextColour => "#C4C4C4";
        /// <summary>
        /// Starts at 1 to match MinBoards; no setter here limits it to the MinBoards to MaxBoards
        /// range.
        /// </summary>
        public int CurrentBoard { get; set; } = 1;
        public int MaxBoards { get; set; }
        public int MinBoards => 1;
        public string PlusImage { get; set; }
        public string MinusImage { get; set; }
        public string DisabledComboBallImage => "combo_ball_disabled";
        public abstract string ComboPlayThumbImage { get; }
        public abstract string LogoSelected { get; }
        public abstract string LogoDeselected { get; }
        public abstract string ToolbarBackground { get; }
        public abstract int NumberCount { get; }
        public abstract int AmountOfNumbersToSelect { get; }
        public abstract string BallBackground { get; }
        public abstract string SelectedNumbersBackground { get; }
        public abstract string HeaderBackground { get; }
        public abstract string HeaderLogo { get; }
        /// <summary>
        /// The base version returns a new empty list on every read, so items added to it are lost;
        /// subclasses may override it.
        /// </summary>
        public virtual List<int> ComboPlayNumbers => new List<int>();
        public int AmountOfBoardsPicked { get; set; }
        public abstract string BreakdownTitle { get; }
    }

    /// <summary>
    /// Pairs a main game with an optional second game; SecondaryGame stays null when only one game
    /// is given.
    /// </summary>
    public class BoardSelectionGameViewModel
    {
        public TicketBuilderGameViewModel MainGame { get; private set; }
        public TicketBuilderGameViewModel SecondaryGame { get; private set; }

        public BoardSelectionGameViewModel(TicketBuilderGameViewModel mainGame, TicketBuilderGameViewModel secondaryGame = null)
        {
            MainGame = mainGame;
            SecondaryGame = secondaryGame;
        }
    }

    /// <summary>
    /// Per-board price and board limits for one game; the minimum is fixed at one board and only
    /// the maximum varies.
    /// </summary>
    public class BoardSelection : IBoardSelection
    {
        public decimal CostPerBoard { get; set; }
        public int MaxBoards { get; set; }
        public int MinBoards => 1;
        
        public BoardSelection(decimal costPerBoard, int maxBoards)
        {
            CostPerBoard = costPerBoard;
            MaxBoards = maxBoards;
        }
    }
}
