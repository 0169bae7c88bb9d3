/*
 * Base for the per-game adapters that copy a domain ticket into a JSON data ticket. Instantiate
 * picks the subclass from the data ticket's runtime type. PopulateDataTicket then fills that same
 * data ticket through the two abstract steps that each game overrides, boards first and details
 * second. Subclasses share the sort helper and the 'f'/'t' flag strings.
 */
using Domain;
using Ticket = Domain.Ticket;

namespace Data
{
    public abstract class GameJsonModelAdapter
    {
        protected const string falseString = "f";
        protected const string trueString = "t";

        public static GameJsonModelAdapter Instantiate(BaseTicket model)
        {
            if (model is StandardLottoTicket)
            {
                return new StandardJsonModelAdapter();
            }

            if (model is DailyGrandTicket)
            {
                return new DgrdJsonModelAdapter();
            }

            if (model is KenoTicket)
            {
                return new KenoJsonModelAdapter();
            }

            if (model is Pick2Ticket)
            {
                return new Pick2JsonModelAdapter();
            }

            if (model is Pick3Ticket || model is Pick4Ticket)
            {
                return new Pick3And4JsonModelAdapter();
            }

            // Any other ticket type gets no adapter, so callers receive null.
            return null;
        }

        public BaseTicket PopulateDataTicket(BaseTicket dataTicket, Domain.ITicket domainTicket)
        {
            PopulateTicketBoards(dataTicket, domainTicket);
            PopulateTicketDetails(dataTicket, domainTicket);
            return dataTicket;
        }

        protected abstract void PopulateTicketBoards(BaseTicket dataTicket, Domain.ITicket domainTicket);

        protected abstract void PopulateTicketDetails(BaseTicket dataTicket, Domain.ITicket domainTicket);

        protected Domain.Ticket SortBoardSelectedNumbers(Domain.ITicket domainTicket)
        {
            // The cast keeps the same object, so sorting changes the caller's domain ticket; the
            // input must be a Domain.Ticket.
            var sortedTicket = domainTicket as Domain.Ticket;

            foreach (var board in sortedTicket.SelectedBoards)
            {
                board.SelectedNumbers.Sort();
            }

            return sortedTicket;
        }
    }
}
