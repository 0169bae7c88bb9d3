/*
 * Runs Keno board selection. Each handler reads the ticket from the ticket builder use case, or
 * starts a blank KenoTicket when none is stored or the stored one is not a Keno ticket. It then
 * changes one field and saves the ticket back. A wager change also pushes the new total to the
 * view. RestoreSelectedWager maps the saved cost per board back to a picker label by using the
 * wager picker's two parallel lists.
 */
using System;
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class BoardSelectionKenoPresenter : IBoardSelectionKenoPresenter
    {
        IBoardSelectionKenoView view;
        ITicketBuilderUseCase ticketBuilderUseCase;

        /// <summary>
        /// A new view model is built on every read. PickerOptions and PickerOptionValues line up by
        /// index, so index 2 pairs "$5" with 5.
        /// </summary>
        public PickerComponentViewModel WagerPickerViewModel {
            get {
                return new PickerComponentViewModel {
                    Colour = "#6A3BD9",
                    LabelName = "Select Wager",
                    PickerOptions = new string[] { "$1", "$2", "$5", "$10" },
                    PickerOptionValues = new List<int>() { 1, 2, 5, 10 }
                };
            }
        }

        public BoardSelectionKenoPresenter(IBoardSelectionKenoView view, IUseCases useCases)
        {
            this.view = view;
            ticketBuilderUseCase = useCases.TicketBuilderUseCase;
        }

        public void OnNumbersToPlaySelected(int numbers)
        {
            var ticket = GetCurrentTicket();
            ticket.NumbersToPlay = numbers;
            ticketBuilderUseCase.SaveTicket(ticket);
        }

        public void OnWagerSelected(int wager)
        {
            var ticket = GetCurrentTicket();
            ticket.CostPerBoard = wager;
            ticketBuilderUseCase.SaveTicket(ticket);

            UpdateTotalCostInView(ticket);
        }

        void UpdateTotalCostInView(KenoTicket ticket)
        {
            // The decimal board cost is written out as text and parsed back as a double before the
            // formatter truncates it.
            view.UpdateTotalCost(DollarCurrencyFormatter.TruncateDecimals(Double.Parse(ticket.GetBoardsCost().ToString())));
        }

        public void RestoreSelectedWager()
        {
            var ticket = GetCurrentTicket();
            // The stored cost is cast to int before the lookup. A cost of 5 finds index 2 and
            // gives "$5". A cost of 3 is not in the list, so it gives -1 and the next line falls
            // back to index 0, "$1".
            var selectedWager = WagerPickerViewModel.PickerOptionValues.IndexOf((int)ticket.CostPerBoard);

            string wagerToSet = WagerPickerViewModel.PickerOptions[selectedWager == -1 ? 0 : selectedWager];
            view.SetWager(wagerToSet);
        }

        private KenoTicket GetCurrentTicket()
        {
            // The blank KenoTicket made here is only stored once a caller passes it to SaveTicket.
            return ticketBuilderUseCase.GetTicket() as KenoTicket ?? new KenoTicket();
        }
    }
}
