/*
 * The factory picks the model class by game, cost and draw count are copied, and an adapter chosen
 * from that model populates the rest.
 */
using Domain;

namespace Data
{
    public class TicketJsonModelAdapter : ITicketJsonModelAdapter
    {
        public BaseTicket Convert(ITicket ticket)
        {
            var model = PopulateCommonTicketDetails(ticket);
            GameJsonModelAdapter adapter = GameJsonModelAdapter.Instantiate(model);
            adapter.PopulateDataTicket(model, ticket);

            return model;
        }

        private static BaseTicket PopulateCommonTicketDetails(ITicket ticket)
        {
            var model = TicketModelFactory.GetTicketModel(ticket.Game);
            // decimal.ToInt32 truncates toward zero, so a total of 12.75 becomes 12; values beyond
            // the int range throw OverflowException.
            model.Cost = decimal.ToInt32(ticket.CalculateTotalCost());
            model.NumberOfDraws = ticket.NumberOfDraws;

            return model;
        }
    }
}
