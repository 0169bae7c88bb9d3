/*
 * Handles board count and game choice for draw games that may be played together with a second
 * game. Choosing a game builds a new single or play-both ticket and carries over the current board
 * count. A board count change updates both the shared view model and the stored ticket, and makes
 * a ticket from the main game if none is stored. Combo play narrows or widens the board range the
 * view allows. Restore reads the saved ticket to reset the board count and the selected game.
 * TooltipViewModel holds a tooltip's logos, title and message.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class BoardSelectionPresenter : IBoardSelectionPresenter, IBoardSelectionDelegate, IComboPlaySelectorDelegate
    {
        IBoardSelectionView view;
        /// <summary>
        /// Comes from the constructor and is shared with the caller. OnBoardsChanged writes
        /// AmountOfBoardsPicked onto its MainGame.
        /// </summary>
        BoardSelectionGameViewModel viewModel;
        IUseCases useCases;

        public BoardSelectionPresenter(IBoardSelectionView view, IUseCases useCases, BoardSelectionGameViewModel viewModel)
        {
            this.view = view;
            this.viewModel = viewModel;
            this.useCases = useCases;
        }

        public void OnBoardsChanged(int boards)
        {
            viewModel.MainGame.AmountOfBoardsPicked = boards;

            // With nothing saved, a ticket for the main game at the main game's cost per board is
            // created before the count is set.
            var ticket = useCases.TicketBuilderUseCase.GetTicket() ?? CreateNewTicket();
            ticket.NumberOfBoards = boards;
            useCases.TicketBuilderUseCase.SaveTicket(ticket);

            var cost = DollarCurrencyFormatter.TruncateDecimals(Convert.ToDouble(ticket.GetBoardsCost()));
            view.UpdateTotalCost(cost);
        }

        /// <summary>
        /// Returns 1 when no ticket is saved, so the board count starts at one.
        /// </summary>
        private int GetSavedBoardsCount()
        {
            var savedTicket = useCases.TicketBuilderUseCase.GetTicket();

            if (savedTicket == null)
            {
                return 1;
            }

            return savedTicket.NumberOfBoards;
        }

        private Ticket CreateNewTicket()
        {
            return new Ticket()
            {
                Game = viewModel.MainGame.Game,
                CostPerBoard = viewModel.MainGame.SelectionGame.BoardSelection.CostPerBoard
            };
        }

        /// <summary>
        /// Same as CreateNewTicket but built from the model passed in rather than the stored one.
        /// </summary>
        private Ticket CreateNewSinglePlayTicket(BoardSelectionGameViewModel boardSelectionGameViewModel)
        {
            return new Ticket()
            {
                Game = boardSelectionGameViewModel.MainGame.Game,
                CostPerBoard = boardSelectionGameViewModel.MainGame.SelectionGame.BoardSelection.CostPerBoard
            };
        }

        /// <summary>
        /// Does nothing; a combo ball choice changes no state here.
        /// </summary>
        public void OnComboBallSelected(string ball)
        {
        }

        public void OnComboPlayDisabled()
        {
            // With combo play off, the view allows the full range from MinBoards to MaxBoards.
            view.SetupMaxBoards(viewModel.MainGame.SelectionGame.BoardSelection.MinBoards,
                                viewModel.MainGame.SelectionGame.BoardSelection.MaxBoards);
        }

        public void OnComboPlayEnabled()
        {
            // With combo play on, both bounds are MinBoards, so the board count is fixed at the
            // minimum.
            view.SetupMaxBoards(viewModel.MainGame.SelectionGame.BoardSelection.MinBoards,
                                viewModel.MainGame.SelectionGame.BoardSelection.MinBoards);
        }

        public void OnGameSelected(BoardSelectionGameViewModel boardSelectionGameViewModel)
        {
            // A model with a secondary game always yields a PlayBothTicket; otherwise a plain
            // single-game Ticket.
            var ticket = boardSelectionGameViewModel.SecondaryGame != null
                       ? CreatePlayBothTicket(boardSelectionGameViewModel)
                       : CreateNewSinglePlayTicket(boardSelectionGameViewModel);

            var currentTicket = useCases.TicketBuilderUseCase.GetTicket();

            // The board count survives a game switch. With no current ticket, the new ticket keeps
            // whatever default count Ticket gives it.
            if (currentTicket != null)
            {
                ticket.NumberOfBoards = currentTicket.NumberOfBoards;
            }

            useCases.TicketBuilderUseCase.SaveTicket(ticket);
            view.UpdateTotalCost(DollarCurrencyFormatter.TruncateDecimals(Convert.ToDouble(ticket.GetBoardsCost())));
        }

        private PlayBothTicket CreatePlayBothTicket(BoardSelectionGameViewModel boardSelectionGameViewModel)
        {
            return new PlayBothTicket()
            {
                Game = boardSelectionGameViewModel.MainGame.Game,
                CostPerBoard = GetPlayBothCost(boardSelectionGameViewModel),
                SecondaryGame = boardSelectionGameViewModel.SecondaryGame.Game
            };
        }

        /// <summary>
        /// A play-both board costs the sum of both games' per-board costs, so 3 plus 1 gives 4.
        /// </summary>
        private decimal GetPlayBothCost(BoardSelectionGameViewModel boardSelectionGameViewModel)
        {
            decimal combinedCosts = boardSelectionGameViewModel.MainGame.SelectionGame.BoardSelection.CostPerBoard;
            combinedCosts += boardSelectionGameViewModel.SecondaryGame.SelectionGame.BoardSelection.CostPerBoard;
            return combinedCosts;
        }

        public void LogAddingBoards()
        {
            useCases.AnalyticsLogEvent("builder_addboard");
        }

        public void LogRemovingBoards()
        {
            useCases.AnalyticsLogEvent("builder_removeboard");
        }

        /// <summary>
        /// The game picker is only restored when a secondary game exists, since otherwise there is
        /// nothing to choose between.
        /// </summary>
        public void RestorePreviousBoardSelection()
        {
            view.SetCurrentBoards(GetSavedBoardsCount());

            if (viewModel.SecondaryGame != null)
            {
                view.SetSelectedGame(GetSavedSelectedGame());
            }
        }

        private BoardSelectionGameViewModel GetSavedSelectedGame()
        {
            var savedTicket = useCases.TicketBuilderUseCase.GetTicket();

            // A saved play-both ticket brings back the full two-game model; otherwise the single
            // game that matches the saved ticket is picked, and with no saved ticket the main game,
            // as a new ticket is made from it.
            if (savedTicket is PlayBothTicket)
            {
                return viewModel;
            }
            else if (savedTicket == null || savedTicket.Game == viewModel.MainGame.Game)
            {
                return new BoardSelectionGameViewModel(viewModel.MainGame, null);
            }
            return new BoardSelectionGameViewModel(viewModel.SecondaryGame, null);
        }
    }

    public class TooltipViewModel
    {
        /// <summary>
        /// Starts as an empty list, so callers can add logos without creating one.
        /// </summary>
        public List<String> Logos { get; set; } = new List<string>();
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
