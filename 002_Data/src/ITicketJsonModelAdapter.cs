/*
 * Turns a domain ticket into its game-specific BaseTicket JSON model.
 */
using Domain;

namespace Data
{
    public interface ITicketJsonModelAdapter
    {
        BaseTicket Convert(ITicket ticket);
    }
}
