/*
 * Copies a domain Keno ticket into the Keno data ticket: every board's sorted numbers become a
 * matrix flagged 'f', and the wager and spot count are added.
 */
using Domain;

namespace Data
{
    internal class KenoJsonModelAdapter : GameJsonModelAdapter
    {
        protected override void PopulateTicketDetails(BaseTicket model, Domain.ITicket ticket)
        {
            var kenoModel = model as KenoTicket;
            var kenoTicket = ticket as Domain.KenoTicket;
            // decimal.ToInt32 drops any fraction, so a cost of 2.50 becomes 2, and it throws if
            // the cost exceeds the int range.
            kenoModel.WagerAmount = decimal.ToInt32(ticket.CalculateTicketCost());
            kenoModel.NumberOfSpots = kenoTicket.NumbersToPlay;
        }

        protected override void PopulateTicketBoards(BaseTicket model, Domain.ITicket ticket)
        {
            var kenoTicket = model as KenoTicket;
            var sortedTicket = SortBoardSelectedNumbers(ticket);

            foreach (var board in sortedTicket.SelectedBoards)
            {
                kenoTicket.Boards.Add(new SingleMatrix
                {
                    Picks = board.SelectedNumbers,
                    IsQuickPick = falseString
                });
            }
        }
    }
}
