/*
 * Maps between the domain Ticket and its stored RepositoryTicketModel, copying the cost per board
 * and board count directly and the game through a converter.
 */
using System.Linq;

using Domain;

namespace Data
{
    public class TicketRepositoryAdapter : ITicketRepositoryAdapter
    {
        public TicketRepositoryAdapter()
        {
        }

        public RepositoryTicketModel Convert(Ticket ticket)
        {
            // This direction converts the game with TicketBuilderGameConverter, while reading back
            // uses TicketCheckerGameConverter.
            TicketBuilderGameConverter converter = new TicketBuilderGameConverter();

            return new RepositoryTicketModel
            {
                Game = converter.Convert(ticket.Game),
                CostPerBoard = ticket.CostPerBoard,
                NumberOfBoards = ticket.NumberOfBoards,
                SelectedNumbers = ticket.SelectedBoards.Select(b => b.SelectedNumbers).ToList()
            };
        }

        public Ticket Convert(RepositoryTicketModel ticket)
        {
            TicketCheckerGameConverter converter = new TicketCheckerGameConverter();

            var hydratedTicket = new Ticket();
            hydratedTicket.Game = converter.Convert(ticket.Game);
            hydratedTicket.CostPerBoard = ticket.CostPerBoard;
            hydratedTicket.NumberOfBoards = ticket.NumberOfBoards;
            // Rebuilds each board from its numbers turned into strings with ToString; a null
            // SelectedNumbers throws ArgumentNullException from Select.
            hydratedTicket.SelectedBoards = ticket.SelectedNumbers.Select(n =>
            new Board(n.Select(number => number.ToString()).ToList())).ToList();

            return hydratedTicket;
        }
    }
}
