/*
 * Converts a ticket checker network response into a domain TicketInquiry.
 */
using System;

namespace Data
{
    using Domain;

    public interface ITicketCheckerRepositoryAdapter
    {
        TicketInquiry Convert(TicketCheckerResponse response);
    }
}
