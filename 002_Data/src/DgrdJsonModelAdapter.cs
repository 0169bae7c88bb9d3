/*
 * Fills a Daily Grand data ticket from a domain ticket: the first NumberOfBoards boards are
 * copied, each with its sorted numbers and its grand number, as matrices flagged 'f'. The extras
 * count is copied too.
 */
using Domain;

namespace Data
{
    public class DgrdJsonModelAdapter : GameJsonModelAdapter
    {
        protected override void PopulateTicketDetails(BaseTicket model, Domain.ITicket ticket)
        {
            (model as DailyGrandTicket).NumberOfExtraPlayed = ticket.NumberOfExtras;
        }

        protected override void PopulateTicketBoards(BaseTicket model, Domain.ITicket ticket)
        {
            var dailyGrandTicket = model as DailyGrandTicket;
            // Sorting changes the domain ticket's own board lists in place before their numbers
            // are copied into Picks.
            var sortedTicket = SortBoardSelectedNumbers(ticket);
            for (var i = 0; i < ticket.NumberOfBoards; i++)
            {
                var board = (DailyGrandBoard) sortedTicket.SelectedBoards[i];
                dailyGrandTicket.Boards.Add(new DailyGrandSingleMatrix
                {
                    Picks = board.SelectedNumbers,
                    GrandNumber = board.GrandNumber,
                    IsQuickPick = falseString
                });
            }
        }
    }
}
