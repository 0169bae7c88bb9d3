/*
 * Converts domain tickets to the stored RepositoryTicketModel form and back.
 */
using Domain;

namespace Data
{
    public interface ITicketRepositoryAdapter
    {
        RepositoryTicketModel Convert(Ticket ticket);
        Ticket Convert(RepositoryTicketModel ticket);
    }
}
