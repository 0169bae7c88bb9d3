/*
 * Manages how many extras the stored ticket carries, from zero up to its number of boards.
 * Restoring clamps the saved extras to the board count and saves the result before showing it.
 * Each change saves the ticket and shows the total from CalculateTotalCost. The cost text is fixed
 * for Pick games and otherwise reads the ticket's cost per extra.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class ExtraSelectionPresenter : IExtraSelectionPresenter, IExtraSelectionDelegate
    {
        private readonly IExtraSelectionView view;
        private readonly IUseCases useCases;
        private readonly ITicketBuilderUseCase builderUseCases;

        public string ExtraPrizeText
        {
            get { return "You can win up to $250,000 on EXTRA!"; }
        }

        /// <summary>
        /// Pick games get fixed text; other games read CostPerExtra from the stored ticket each
        /// time this is read.
        /// </summary>
        public string ExtraCostText
        {
            get
            {
                if (IsPickGame())
                {
                    return "EXTRA is $1.";
                }

                return $"You can add an EXTRA for each board played. Each EXTRA is ${builderUseCases.GetTicket().CostPerExtra}.";
            }
        }

        bool IsPickGame()
        {
            // Reads the stored ticket up to three times; it needs a saved ticket to exist.
            return builderUseCases.GetTicket().Game == Game.Pick2 || builderUseCases.GetTicket().Game == Game.Pick3 || builderUseCases.GetTicket().Game == Game.Pick4;
        }

        public ExtraSelectionPresenter(IExtraSelectionView view, IUseCases useCases)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;
        }

        public void RestoreExtraSelection()
        {
            view.SetExtraSelection(GetSavedExtras());
            UpdateTotalCost(builderUseCases.GetTicket());
        }

        int GetSavedExtras()
        {
            var ticket = builderUseCases.GetTicket();
            // Clamps the extras to the board count: 3 extras on 2 boards become 2, and 1 on 2
            // stays 1.
            var extras = (ticket.NumberOfExtras > ticket.NumberOfBoards) ? ticket.NumberOfBoards : ticket.NumberOfExtras;
            ticket.NumberOfExtras = extras;
            // The ticket is saved even when nothing changed, so the stored value always matches
            // what the view shows.
            builderUseCases.SaveTicket(ticket);
            return extras;
        }

        /// <summary>
        /// The value is saved without a range check, so the limit depends on the options offered.
        /// </summary>
        public void OnExtrasChanged(int extras)
        {
            var ticket = builderUseCases.GetTicket();
            ticket.NumberOfExtras = extras;
            builderUseCases.SaveTicket(ticket);

            UpdateTotalCost(ticket);
        }

        void UpdateTotalCost(ITicket ticket)
        {
            var cost = DollarCurrencyFormatter.TruncateDecimals(System.Convert.ToDouble(ticket.CalculateTotalCost()));
            view.UpdateTotalCost(cost);
        }

        public void LogExtraConfirmation()
        {
            useCases.AnalyticsLogEvent("builder_confirmextra");
        }

        /// <summary>
        /// Gives 0 to the board count inclusive: 3 boards give [0, 1, 2, 3], 0 boards give [0], and
        /// a negative count gives an empty list.
        /// </summary>
        public List<int> GenerateExtraSelectionOptions()
        {
            var numberOfBoards = builderUseCases.GetTicket().NumberOfBoards;
            var values = new List<int>();
            for (int i = 0; i <= numberOfBoards; i++)
            {
                values.Add(i);
            }
            return values;
        }
    }
}
