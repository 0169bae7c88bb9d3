/*
 * Coordinates number picking for one ticket, board by board. It loads the ticket from the builder
 * use case, keeps a working CurrentBoard for the current index, and copies it into the ticket and
 * saves it on Next. Picker delegates call back into it as numbers change, and it keeps the view's
 * tray and Next button in step. Daily Grand boards add a grand number handled through the separate
 * grand picker calls.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Presentation
{
    public class NumberSelectionPresenter : INumberSelectionPresenter
    {
        /// <summary>
        /// Marks an empty pick-game column; such entries are not counted as chosen numbers.
        /// </summary>
        private const int NoNumberSelected = -1;

        private INumberSelectionView view;
        private readonly IUseCases useCases;
        private readonly BoardSelectionGameViewModel viewModel;
        private readonly INumberSelection numberSelection;
        private readonly ITicketBuilderUseCase builderUseCase;

        private ITicket Ticket;
        /// <summary>
        /// Working board for currentBoardIndex; it reaches the ticket only through
        /// AddCurrentBoardToTicket.
        /// </summary>
        private IBoard CurrentBoard;

        private int currentBoardIndex;

        public NumberSelectionPresenter(INumberSelectionView view, IUseCases useCases,
            BoardSelectionGameViewModel viewModel)
        {
            this.view = view;
            this.useCases = useCases;
            this.viewModel = viewModel;
            builderUseCase = useCases.TicketBuilderUseCase;

            Ticket = builderUseCase.GetTicket();

            numberSelection = viewModel.MainGame.NumberSelection;

            SetBoardFromTicket();
        }

        public int GetCurrentBoardIndex()
        {
            return currentBoardIndex;
        }

        public string GetBoardTitle()
        {
            if (GameIsNotMultiBoard())
            {
                return string.Empty;
            }

            // For index 1 on a three-board ticket this gives Board 2 of 3.
            return $"Board {currentBoardIndex + 1} of {Ticket.NumberOfBoards}";
        }

        private bool GameIsNotMultiBoard()
        {
            return viewModel.MainGame.Game == Domain.Game.Keno || viewModel.MainGame.Game == Domain.Game.Pick2 ||
                   viewModel.MainGame.Game == Domain.Game.Pick3 || viewModel.MainGame.Game == Domain.Game.Pick4;
        }

        public void SetCurrentBoardIndex(int value)
        {
            // Loading the board must come before the restore, since the restore trims and shows
            // CurrentBoard.
            currentBoardIndex = value;
            SetBoardFromTicket();
            RestoreNumberSelection();
            UpdateNextButton();
        }

        public void SetupGrandNumberBoard()
        {
            RestoreGrandNumberSelection();
        }

        private void SetBoardFromTicket()
        {
            // Reuses the ticket's board at this index when there is one; otherwise a fresh board,
            // a DailyGrandBoard for Daily Grand so the grand number casts work.
            CurrentBoard = Ticket.GetSelectedBoard(currentBoardIndex) ?? CreateBoard(Ticket.Game);
        }

        private void RestoreNumberSelection()
        {
            // Drops extras beyond the amount to select; 7 stored numbers with 6 required keep the
            // first 6.
            CurrentBoard.SelectedNumbers =
                CurrentBoard.SelectedNumbers.Take(numberSelection.NumberSelector.AmountOfNumbersToSelect).ToList();

            view.RestoreNumberSelection(CurrentBoard.SelectedNumbers);
            UpdateNextButton();
        }

        private void RestoreGrandNumberSelection()
        {
            view.DisplayGrandNumber((CurrentBoard as DailyGrandBoard).GrandNumber);
        }

        private void UpdateNextButton()
        {
            // With 3 to select, [4, -1, 7] counts 2, so Next stays disabled.
            var numberOfSelectedNumbers =
                CurrentBoard.SelectedNumbers.Where(n => n != NoNumberSelected).Count();
            if (numberOfSelectedNumbers < numberSelection.NumberSelector.AmountOfNumbersToSelect)
            {
                view.DisableNextButton();
            }
            else
            {
                view.EnableNextButton();
            }
        }

        private void UpdateNextButtonGrandNumber()
        {
            // A grand number of 0 counts as not chosen.
            if ((CurrentBoard as DailyGrandBoard).GrandNumber == 0)
            {
                view.DisableNextButton();
            }
            else
            {
                view.EnableNextButton();
            }
        }

        public void ReloadTicket()
        {
            // Only the ticket is replaced; CurrentBoard keeps the board object loaded before.
            Ticket = builderUseCase.GetTicket();
        }

        public void SetNumberSelectionView(INumberSelectionView view)
        {
            // Lets a new picker view take over and receive the current Next state.
            this.view = view;
            UpdateNextButton();
        }

        public void SetGrandNumberSelectionView(INumberSelectionView view)
        {
            this.view = view;
            UpdateNextButtonGrandNumber();
        }

        private IBoard CreateBoard(Domain.Game game)
        {
            return game == Domain.Game.DailyGrand ? new DailyGrandBoard() : new Board();
        }

        public void OnClearTapped()
        {
            ClearMainNumbers();
            builderUseCase.SaveTicket(Ticket);
            ClearNumbersOnView();
            LogClearTapped();
        }

        private void ClearMainNumbers()
        {
            CurrentBoard.SelectedNumbers = new List<int>();
        }

        public void OnClearGrandTapped()
        {
            ClearGrandNumber();
            builderUseCase.SaveTicket(Ticket);
            ClearNumbersOnView();
            LogClearTapped();
        }

        private void ClearGrandNumber()
        {
            (CurrentBoard as DailyGrandBoard).GrandNumber = 0;
        }

        /// <summary>
        /// Empties the tray and numbers and disables Next on the current view.
        /// </summary>
        private void ClearNumbersOnView()
        {
            view.UpdateNumberTray(new List<int>());
            view.ClearNumbers();
            view.DisableNextButton();
        }

        /// <summary>
        /// Stores and saves the board first. Daily Grand main numbers lead to the grand picker;
        /// otherwise the index moves on while boards remain, 1 of 3 becoming 2, and after the last
        /// board the view moves to the next screen. CurrentBoard is not reloaded here.
        /// </summary>
        public void OnNextTapped(bool onGrandPicker)
        {
            AddCurrentBoardToTicket();

            builderUseCase.SaveTicket(Ticket);

            if (Ticket.Game == Domain.Game.DailyGrand && !onGrandPicker)
            {
                view.OpenGrandNumberPicker();
            }
            else if (HasUnselectedBoards())
            {
                currentBoardIndex = GetCurrentBoardIndex() + 1;
                view.OpenNewNumberPicker();
            }
            else
            {
                view.NavigateToNextScreen();
            }
        }

        public void OnAutoPickTapped(bool onGrandPicker)
        {
            if (onGrandPicker)
            {
                (CurrentBoard as DailyGrandBoard).GrandNumber = builderUseCase.GenerateAutoPick(1, 7, 1)[0];
                view.DisplayGrandNumber((CurrentBoard as DailyGrandBoard).GrandNumber);
                UpdateNextButtonGrandNumber();
            }
            else
            {
                CurrentBoard.SelectedNumbers =
                    builderUseCase.GenerateAutoPick(1, numberSelection.NumberSelector.NumberCount,
                        numberSelection.NumberSelector.AmountOfNumbersToSelect);
                RestoreNumberSelection();
            }

            LogAutoPickTapped();
        }

        public void OnPickGameAutoPickTapped(bool isStraight)
        {
            // Pick games get their numbers from a game-specific generator that also takes the
            // straight flag.
            CurrentBoard.SelectedNumbers = builderUseCase.GeneratePickGameAutoPick(viewModel.MainGame.Game, isStraight);

            RestoreNumberSelection();

            LogAutoPickTapped();
        }


        private bool HasUnselectedBoards()
        {
            // Index 2 on a 3-board ticket gives 3 < 3, which is false.
            return GetCurrentBoardIndex() + 1 < Ticket.NumberOfBoards;
        }

        private void AddCurrentBoardToTicket()
        {
            // The same trim as on restore is applied before the board is stored at its index.
            CurrentBoard.SelectedNumbers =
                CurrentBoard.SelectedNumbers.Take(
                    numberSelection.NumberSelector.AmountOfNumbersToSelect).ToList();

            Ticket.AddBoard(CurrentBoard, currentBoardIndex);
        }

        public void OnGrandNumberPicked(int grandNumber)
        {
            (CurrentBoard as DailyGrandBoard).GrandNumber = grandNumber;
            // Any grand number enables Next; its value is not checked here.
            view.EnableNextButton();
        }

        public void RestoreGrandNumber()
        {
            if (CurrentBoard is DailyGrandBoard board)
            {
                // 0 means none chosen, so nothing is shown for it.
                if (board.GrandNumber > 0)
                {
                    view.DisplayGrandNumber(board.GrandNumber);
                }
            }
        }

        public void OnNumbersPicked(List<int> selectedNumbers)
        {
            CurrentBoard.SelectedNumbers = selectedNumbers;
            // The tray and Next state are refreshed from the list just stored.
            view.UpdateNumberTray(selectedNumbers);
            UpdateNextButton();
        }

        public void OnNumberRemoved()
        {
            // Only disables Next; NumberPickerDelegate follows this with OnNumbersPicked, which
            // rechecks the count.
            view.DisableNextButton();
        }

        public void LogClearTapped()
        {
            useCases.AnalyticsLogEvent("builder_clearnumbers");
        }

        public void LogAutoPickTapped()
        {
            useCases.AnalyticsLogEvent("builder_autopick");
        }
    }
}
