/*
 * Copies a domain Pick 2 ticket into the data ticket: every board becomes a row added through
 * AddBoard and flagged with a bool false rather than the 'f' string. The extras count is copied
 * too.
 */
using Domain;

namespace Data
{
    internal class Pick2JsonModelAdapter : GameJsonModelAdapter
    {
        protected override void PopulateTicketDetails(BaseTicket model, Domain.ITicket ticket)
        {
            (model as Pick2Ticket).NumberOfExtraPlayed = ticket.NumberOfExtras;
        }

        protected override void PopulateTicketBoards(BaseTicket model, Domain.ITicket ticket)
        {
            var pick2Ticket = model as Pick2Ticket;
            var ticketObject = ticket as Domain.Ticket;
            foreach (var board in ticketObject.SelectedBoards)
            {
                pick2Ticket.AddBoard(new PickRow
                {
                    Picks = board.SelectedNumbers,
                    IsQuickPick = false
                });
            }
        }
    }
}
