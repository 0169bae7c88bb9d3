/*
 * Converts a ticket into the summary view model. The model holds an upper-case title naming one or
 * both games, whether extras were entered, an info text, one entry per board and the breakdown
 * rows. The breakdown adapter and info text provider can be injected and default to the standard
 * ones, while the game name converter is always created here. The breakdown is built last because
 * it reads the view model's BreakdownTitle through ITicketSummaryGame.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Presentation
{
    public class TicketSummaryPresenterAdapter : ITicketSummaryPresenterAdapter
    {
        private const string extraInfo = "EXTRA number(s) will be generated after the code is scanned and ticket prints.\n\n";
        private readonly ITicketSummaryBreakdownAdapter breakdownAdapter;
        private readonly ISummaryInfoTextProvider infoTextProvider;
        private readonly IGameConverter summaryNameConverter;

        public TicketSummaryPresenterAdapter(ITicketSummaryBreakdownAdapter breakdownAdapter = null, ISummaryInfoTextProvider infoTextProvider = null)
        {
            this.breakdownAdapter = breakdownAdapter ?? new TicketSummaryBreakdownAdapter();
            this.infoTextProvider = infoTextProvider ?? new SummaryInfoTextProvider();
            summaryNameConverter = new GameConverter();
        }

        public TicketSummaryViewModel Convert(ITicket ticket)
        {
            var viewModel = new TicketSummaryViewModel
            {
                Game = ticket.Game,
                BreakdownTitle = GetBreakdownTitle(ticket),
                ExtraEntered = HasExtras(ticket),
                GameInfoText = GetTicketInfoText(ticket)
            };
            ConvertBoards(ticket, viewModel);
            viewModel.BreakdownRows = breakdownAdapter.Convert(ticket, viewModel);
            return viewModel;
        }

        private string GetBreakdownTitle(ITicket ticket)
        {
            var secondaryGameText = "";
            if (ticket is PlayBothTicket playBothTicket)
            { 
                secondaryGameText = $" & {summaryNameConverter.ConvertToDisplayName(playBothTicket.SecondaryGame)}";
            }
            // A PlayBothTicket gives the main display name, " & ", then the secondary display
            // name; a single-game ticket gives only its own name. Both are upper-cased.
            return $"{summaryNameConverter.ConvertToDisplayName(ticket.Game)}{secondaryGameText}".ToUpper();
        }

        private bool HasExtras(ITicket ticket)
        {
            return ticket.NumberOfExtras > 0;
        }

        private string GetTicketInfoText(ITicket ticket)
        {
            // The extras sentence ends with two line breaks, so it stands as its own paragraph
            // ahead of any game text; with no extras, only the game text remains, which may be
            // empty.
            return (HasExtras(ticket) ? extraInfo : string.Empty) +
                infoTextProvider.ObtainInfoText(ticket.Game);
        }

        private void ConvertBoards(ITicket ticket, TicketSummaryViewModel viewModel)
        {
            // The loop relies on the concrete Ticket members NumberOfBoards and GetSelectedBoard.
            var basicTicket = ticket as Ticket;

            for (var i = 0; i < basicTicket.NumberOfBoards; i++)
            {
                var board = basicTicket.GetSelectedBoard(i);
                switch (board)
                {
                    // The main numbers are sorted, and the grand number is kept as a separate
                    // string.
                    case DailyGrandBoard dailyGrandBoard:
                        var dailyGrandNumbers = new DailyGrandNumbers
                        {
                            Numbers = GetOrderedBoardNumbers(board),
                            GrandNumber = dailyGrandBoard.GrandNumber.ToString()
                        };
                        viewModel.Boards.Add(dailyGrandNumbers);
                        break;
                    // Pick numbers keep their entry order instead of being sorted, and the play
                    // type name is upper-cased.
                    case PickPlayTypeBoard pickPlayTypeBoard:
                        var pickPlayTypeNumbers = new PickPlayTypeNumbers
                        {
                            Numbers = board.SelectedNumbers.Select(n => n.ToString()).ToList(),
                            PickPlayType = pickPlayTypeBoard.PickPlayType.ToString().ToUpper()
                        };
                        viewModel.Boards.Add(pickPlayTypeNumbers);
                        break;
                    default:
                        var boardNumbers = new BoardNumbers
                        {
                            Numbers = ticket.Game == Game.Pick2 ? board.SelectedNumbers.Select(n => n.ToString()).ToList() : GetOrderedBoardNumbers(board)
                        };
                        viewModel.Boards.Add(boardNumbers);
                        break;
                }
            }
        }

        /// <summary>
        /// Sorts by numeric value, not as text. For example, 3, 12, 7 become "3", "7", "12", where
        /// a text sort would give "12", "3", "7".
        /// </summary>
        private List<string> GetOrderedBoardNumbers(IBoard board)
        {
            return board
                .SelectedNumbers
                .Select(n => n.ToString())
                .OrderBy(x => int.Parse(x))
                .ToList();
        }
    }
}
