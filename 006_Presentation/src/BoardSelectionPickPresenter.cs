/*
 * Drives Pick game selection. Choosing a game replaces the stored ticket with a fresh one-board
 * Ticket. Play type and wager then edit board 0 of that stored ticket, and each step saves it and
 * refreshes the view's cost or its Next button. The chosen play type is also kept on the
 * presenter, so the Pick3 and Pick4 models from GetViewModelForGame carry it. OnGameSelected has
 * to run first, because the play type, wager, check and restore methods read the saved ticket and
 * its board 0 and assume they exist.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class BoardSelectionPickPresenter : IBoardSelectionPickPresenter
    {
        /// <summary>
        /// Fixed cost per board for Pick2 and Pick4. Any other game, Pick3 included, gets 0 from
        /// GetCostForGame until a wager sets the cost.
        /// </summary>
        const decimal Pick2Cost = 2;
        const decimal Pick4Cost = 1;

        IBoardSelectionPickView view;
        IUseCases useCases;
        ITicketBuilderUseCase ticketBuilderUseCase;
        IGameTicketFactory gameTicketFactory;
        /// <summary>
        /// Starts at NoPlayType and is overwritten by every OnPlayTypeSelected call, even when no
        /// saved ticket changes.
        /// </summary>
        public PickPlayType SelectedPickPlayType { get; set; } = PickPlayType.NoPlayType;

        /// <summary>
        /// Same option lists as the Keno picker, rebuilt on each read; labels and values pair by
        /// index.
        /// </summary>
        public PickerComponentViewModel WagerPickerViewModel
        {
            get
            {
                return new PickerComponentViewModel
                {
                    Colour = "#5EBFB7",
                    LabelName = "Select Wager",
                    PickerOptions = new string[] { "$1", "$2", "$5", "$10" },
                    PickerOptionValues = new List<int>() { 1, 2, 5, 10 }
                };
            }
        }

        public BoardSelectionPickPresenter(IBoardSelectionPickView view, IUseCases useCases)
        {
            this.view = view;
            this.useCases = useCases;
            ticketBuilderUseCase = useCases.TicketBuilderUseCase;
            // The factory is made here rather than taken from the caller, and it feeds
            // GetViewModelForGame.
            gameTicketFactory = new GameTicketFactory();
        }

        /// <summary>
        /// Any previous ticket is dropped, so play type, wager, extras and draws start over
        /// whenever a game is picked.
        /// </summary>
        public void OnGameSelected(Game game)
        {
            view.SelectPickGame(game);

            var ticket = new Ticket();
            ticket.Game = game;

            var board = GetBoardForGame(game);

            ticket.NumberOfBoards = 1;
            // For Pick2 this sets 2 and for Pick4 it sets 1, so with one board the shown total is
            // 2 or 1. Pick3 starts at 0.
            ticket.CostPerBoard = GetCostForGame(game);
            ticket.AddBoard(board, 0);

            ticketBuilderUseCase.SaveTicket(ticket);
            UpdateTotalCost(ticket);

            // A plain board turns Next on at once. A play-type board leaves Next off until a play
            // type other than NoPlayType is set.
            CheckAllOptionsSelected();
        }

        void UpdateTotalCost(ITicket ticket)
        {
            view.UpdateTotalCost(DollarCurrencyFormatter.TruncateDecimals(Double.Parse(ticket.GetBoardsCost().ToString())));
        }

        decimal GetCostForGame(Game game)
        {
            switch (game)
            {
                case Game.Pick2:
                    return Pick2Cost;
                case Game.Pick4:
                    return Pick4Cost;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only Pick3 and Pick4 get boards of their own type; Pick2 and any other value get a plain
        /// Board.
        /// </summary>
        static Board GetBoardForGame(Game game)
        {
            switch (game)
            {
                case Game.Pick3:
                    return new Pick3Board();
                case Game.Pick4:
                    return new Pick4Board();
                default:
                    return new Board();
            }
        }

        /// <summary>
        /// A null, empty or blank title returns before the remembered play type or the ticket is
        /// touched.
        /// </summary>
        public void OnPlayTypeSelected(string playTypeTitle)
        {
            if (string.IsNullOrWhiteSpace(playTypeTitle))
            {
                return;
            }

            PickPlayType playType;

            // Titles must match exactly in upper case; anything else becomes NoPlayType, which
            // turns Next off.
            switch (playTypeTitle)
            {
                case "STRAIGHT":
                    playType = PickPlayType.Straight;
                    break;
                case "BOX":
                    playType = PickPlayType.Box;
                    break;
                case "BOTH":
                    playType = PickPlayType.Both;
                    break;
                default:
                    playType = PickPlayType.NoPlayType;
                    break;
            }

            OnPlayTypeSelected(playType);
        }

        /// <summary>
        /// Board 0 of the saved ticket is expected to be a PickPlayTypeBoard, as OnGameSelected
        /// creates for Pick3 and Pick4.
        /// </summary>
        public void OnPlayTypeSelected(PickPlayType playType)
        {
            SelectedPickPlayType = playType;
            var ticket = ticketBuilderUseCase.GetTicket();
            var board = ticket.GetSelectedBoard(0) as PickPlayTypeBoard;

            // Only a real change resets extras to 0 and draws to 1; picking the same type again
            // keeps both.
            if (board.PickPlayType != playType)
            {
                // If the user switches the play type, the amount of extras should reset to 0
                ticket.NumberOfExtras = 0;
                // The amount of draws should also reset
                ticket.NumberOfDraws = 1;
            }

            board.PickPlayType = playType;
            ticketBuilderUseCase.SaveTicket(ticket);
            CheckAllOptionsSelected();
        }

        /// <summary>
        /// Board 0 is expected to be a Pick3Board. The wager is written to both the ticket's cost
        /// per board and the board, so RestoreSelection can read it back later.
        /// </summary>
        public void OnWagerSelected(int wager)
        {
            var ticket = ticketBuilderUseCase.GetTicket() as Ticket;
            var board = ticket.GetSelectedBoard(0) as Pick3Board;
            ticket.CostPerBoard = wager;
            board.Wager = wager;

            ticketBuilderUseCase.SaveTicket(ticket);
            UpdateTotalCost(ticket);
        }

        /// <summary>
        /// Reads the saved ticket again rather than taking one, so it reflects whatever was last
        /// saved.
        /// </summary>
        void CheckAllOptionsSelected()
        {
            var ticket = ticketBuilderUseCase.GetTicket() as Ticket;
            var board = ticket.GetSelectedBoard(0);

            if (board is PickPlayTypeBoard)
            {
                if (HasPlayTypeSelected(board))
                {
                    view.EnableNext();
                }
                else
                {
                    view.DisableNext();
                }
            }
            else
            {
                view.EnableNext();
            }
        }

        bool HasPlayTypeSelected(IBoard board)
        {
            return (board as PickPlayTypeBoard).PickPlayType != PickPlayType.NoPlayType;
        }

        /// <summary>
        /// Puts the view back to the saved state: game first, then play type and wager where the
        /// board has them, then the total cost.
        /// </summary>
        public void RestoreSelection()
        {
            var ticket = ticketBuilderUseCase.GetTicket() as Ticket;

            view.SelectPickGame(ticket.Game);

            var board = ticket.GetSelectedBoard(0);

            if (board is PickPlayTypeBoard)
            {
                view.SelectPlayType((board as PickPlayTypeBoard).PickPlayType);
            }

            // Only boards that are Pick3Board carry a wager to restore.
            if (board is Pick3Board)
            {
                var pick3Board = board as Pick3Board;
                view.SelectWager(pick3Board.Wager);
            }

            UpdateTotalCost(ticket);
        }

        /// <summary>
        /// Pick3 and Pick4 models get the remembered play type. Any other game yields a Pick2 model
        /// with no play type set.
        /// </summary>
        public BoardSelectionGameViewModel GetViewModelForGame(Game game)
        {
            switch (game)
            {
                case Game.Pick3:
                    // The new game model gets the presenter's remembered play type, which is
                    // NoPlayType until one is chosen.
                    var pick3GameViewModel = new BoardSelectionGameViewModel(gameTicketFactory.CreatePick3(), null);
                    (pick3GameViewModel.MainGame as Pick3).PickPlayType = SelectedPickPlayType;
                    return pick3GameViewModel;

                case Game.Pick4:
                    var pick4GameViewModel = new BoardSelectionGameViewModel(gameTicketFactory.CreatePick4(), null);
                    (pick4GameViewModel.MainGame as Pick4).PickPlayType = SelectedPickPlayType;
                    return pick4GameViewModel;

                default:
                    return new BoardSelectionGameViewModel(gameTicketFactory.CreatePick2(), null);
            }
        }

    }
}
