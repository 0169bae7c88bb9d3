/*
 * Lets the user choose how many draws the stored ticket covers. The list of choices depends on the
 * game, which is read once when the presenter is built. The constructor needs a saved ticket, and
 * it sets the view's draw selection and total straight away. Each change saves the ticket and
 * shows its total from CalculateTotalCost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Presentation
{
    public class DrawsPresenter : IDrawsSelectionPresenter, IDrawsSelectionDelegate
    {
        private readonly IDrawsSelectionView view;
        private readonly IUseCases useCases;
        private readonly ITicketBuilderUseCase builderUseCases;
        /// <summary>
        /// Captured once in the constructor, so later changes to the ticket's game do not change
        /// the draws range.
        /// </summary>
        private readonly Game game;

        public DrawsPresenter(IDrawsSelectionView view, IUseCases useCases)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;
            game = builderUseCases.GetTicket().Game;

            view.SetDrawSelection(GetSavedDraws());
            UpdateTotalCost(builderUseCases.GetTicket());
        }

        int GetSavedDraws()
        {
            return builderUseCases.GetTicket().NumberOfDraws;
        }

        /// <summary>
        /// Pick games offer the fixed list 1, 2, 5, 10, 25. Keno offers 1 to 99, and every other
        /// game 1 to 25.
        /// </summary>
        public List<int> GetDrawsRange()
        {
            if (IsPickGame())
            {
                return new List<int> { 1, 2, 5, 10, 25 };
            }

            return game == Game.Keno ? Enumerable.Range(1, 99).ToList() : Enumerable.Range(1, 25).ToList();
        }

        bool IsPickGame()
        {
            return game == Game.Pick2 || game == Game.Pick3 || game == Game.Pick4;
        }

        /// <summary>
        /// The value is stored as given with no range check, then the total is recalculated from
        /// the saved ticket.
        /// </summary>
        public void OnDrawsChanged(int draws)
        {
            var ticket = builderUseCases.GetTicket();
            ticket.NumberOfDraws = draws;
            builderUseCases.SaveTicket(ticket);

            UpdateTotalCost(ticket);
        }

        void UpdateTotalCost(ITicket ticket)
        {
            // Unlike the board screens, this uses CalculateTotalCost, so draws count toward the
            // shown total.
            var cost = DollarCurrencyFormatter.TruncateDecimals(Convert.ToDouble(ticket.CalculateTotalCost()));
            view.UpdateTotalCost(cost);
        }

        public void LogDrawsConfirmation()
        {
            useCases.AnalyticsLogEvent("builder_confirmdraws");
        }
    }
}
