/*
 * Models lottery play slips. Boards hold the chosen numbers, and BaseTicket<T> holds a game's
 * boards plus counts for boards, draws and extras, from which it computes prices. Concrete tickets
 * fix the game or the price of an extra. Cost depends only on those counts and per-unit prices,
 * not on how many boards are stored. Lotto packs, saved tickets and ticket inquiry results are
 * plain holders around these types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class Board : IBoard
    {
        public List<int> SelectedNumbers { get; set; } = new List<int>();

        public Board()
        {
        }

        public Board(List<string> numbers)
        {
            // Each string goes through Int32.Parse, so a non-numeric entry throws FormatException,
            // and a null list makes Select throw ArgumentNullException.
            SelectedNumbers = numbers.Select(n => Int32.Parse(n)).ToList();
        }
    }

    public class DailyGrandBoard : Board
    {

        public int GrandNumber { get; set; }

        public DailyGrandBoard(List<string> numbers) : base(numbers)
        {
        }

        public DailyGrandBoard()
        {
        }
    }

    public class Pick3Board : PickPlayTypeBoard
    {
        public int Wager { get; set; }

        public Pick3Board() : base()
        {
        }

        public Pick3Board(List<string> numbers) : base(numbers)
        {
        }
    }

    public class Pick4Board : PickPlayTypeBoard
    {
        public Pick4Board() : base() { }

        public Pick4Board(List<string> numbers) : base(numbers)
        {
        }
    }

    public abstract class PickPlayTypeBoard : Board
    {
        public PickPlayType PickPlayType { get; set; }

        protected PickPlayTypeBoard() : base() { }
        protected PickPlayTypeBoard(List<string> numbers) : base(numbers) { }
    }

    /// <summary>
    /// T limits which boards AddBoard accepts. Derived board types pass the check too, so a Ticket
    /// (where T is Board) also takes DailyGrandBoard or Pick3Board.
    /// </summary>
    public abstract class BaseTicket<T> : ITicket where T : Board
    {
        public Game Game { get; set; }

        public decimal CostPerBoard { get; set; }

        public int NumberOfBoards { get; set; } = 1;

        public int NumberOfDraws { get; set; } = 1;

        public int NumberOfExtras { get; set; }

        /// <summary>
        /// An extra costs 1 unless a subclass overrides this, as PlayBothTicket does with 2.
        /// </summary>
        public virtual decimal CostPerExtra => Decimal.One;


        public int SelectedBoardsCount => SelectedBoards.Count;

        public virtual List<T> SelectedBoards { get; set; } = new List<T>();

        public decimal CalculateTicketCost()
        {
            // Example: CostPerBoard 3, NumberOfBoards 2 and NumberOfExtras 1 at 1 each give 7 per
            // draw; CalculateTotalCost with NumberOfDraws 2 then gives 14.
            return GetBoardsCost() + CalculateExtrasCost();
        }

        public virtual decimal CalculateTotalCost()
        {
            return CalculateTicketCost() * NumberOfDraws;
        }

        public decimal GetBoardsCost()
        {
            // Uses NumberOfBoards rather than SelectedBoardsCount, so adding boards alone leaves
            // the cost unchanged.
            return CostPerBoard * NumberOfBoards;
        }

        public decimal CalculateExtrasCost()
        {
            return NumberOfExtras * CostPerExtra;
        }

        public void AddBoard(IBoard board, int index)
        {
            // Boards of any other type are ignored without an error.
            if (board is T typedBoard)
            {
                // An index inside the list replaces that slot, and any larger index appends at the
                // end, so index 5 on a two-board list lands at position 2. A negative index passes
                // this test, and the indexer then throws ArgumentOutOfRangeException.
                if (SelectedBoards.Count > index)
                {
                    SelectedBoards[index] = typedBoard;
                }
                else
                {
                    SelectedBoards.Add(typedBoard);

                }
            }
        }

        public IBoard GetSelectedBoard(int index)
        { 
            // An index at or past the end returns null instead of throwing, but a negative index
            // still throws from the indexer.
            if (index < SelectedBoardsCount)
            {
                return SelectedBoards[index];
            }

            return null;
        }
    }

    public class KenoTicket : Ticket
    {
        public int NumbersToPlay { get; set; }

        public KenoTicket() : base()
        {
            // Qualified with the namespace so that Game resolves to the type rather than to this
            // ticket's Game property.
            Game = Domain.Game.Keno;
        }
    }

    public class LottoPack
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int Cost { get; set; }
        public int ExtraAmount { get; set; }
        public List<LottoPackGame> Games { get; set; }
    }

    public class LottoPackGame
    {
        public Game Game { get; }
        public int QuickPickPerTicket { get; }

        public LottoPackGame(Game game, int quickPickPerTicket)
        {
            Game = game;
            QuickPickPerTicket = quickPickPerTicket;
        }

        /// <summary>
        /// Instances are equal when both Game and QuickPickPerTicket match; null or another type
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var otherLottoGame = obj as LottoPackGame;
            return otherLottoGame != null &&
                   Game == otherLottoGame.Game &&
                   QuickPickPerTicket == otherLottoGame.QuickPickPerTicket;
        }

        public override int GetHashCode()
        {
            // Combines the same two fields that Equals checks, so equal instances hash alike; the
            // arithmetic wraps on overflow in the default unchecked context.
            var hashCode = 2117291055;
            hashCode = hashCode * -1521134295 + Game.GetHashCode();
            hashCode = hashCode * -1521134295 + QuickPickPerTicket.GetHashCode();
            return hashCode;
        }
    }

    public class PlayBothTicket : Ticket
    {
        public Game SecondaryGame { get; set; }

        /// <summary>
        /// Always true for this type.
        /// </summary>
        public bool IsPlayBoth => true;

        /// <summary>
        /// Each extra costs 2 here, so three extras add 6 per draw.
        /// </summary>
        public override decimal CostPerExtra => 2;
    }

    public class SavedLottoPackTicket : ISavedTicket
    {
        public string Name { get; }
        public LottoPack LottoPack { get; set; }

        public SavedLottoPackTicket(string name, LottoPack lottoPack)
        {
            Name = name;
            LottoPack = lottoPack;
        }
    }

    public class SavedTicket : ISavedTicket
    {
        public string Name { get; private set; }
        public Ticket Ticket { get; private set; }

        public SavedTicket(string name, Ticket ticket)
        {
            Name = name;
            Ticket = ticket;
        }
    }

    /// <summary>
    /// A ticket over plain Board, which makes it accept every board subclass.
    /// </summary>
    public class Ticket : BaseTicket<Board>
    {
        public Ticket() : base()
        {
        }
    }

    public class TicketInquiry
    {

        public Game Game { get; set; }

        public InquiryStatus Status { get; set; }

        public string Message { get; set; }

        public string DisplayControlNumber { get; set; }

        public string ControlNumber { get; set; }
    }
}
