/*
 * Fills Pick 3 and Pick 4 JSON models from a domain ticket. The details hook copies the extras
 * count. The boards hook chooses a path by the model's runtime type and turns each selected board
 * into a PickRow with a text bet type.
 */
using System.Collections.Generic;
using Domain;

namespace Data
{
    internal class Pick3And4JsonModelAdapter : GameJsonModelAdapter
    {
        /// <summary>
        /// Bet type text for each play type; a play type not listed here throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<PickPlayType, string> playtypeToString =
            new Dictionary<PickPlayType, string>
            {
                [PickPlayType.Both] = "Straight/Box",
                [PickPlayType.Straight] = "Straight",
                [PickPlayType.Box] = "Box"
            };

        protected override void PopulateTicketDetails(BaseTicket model, ITicket ticket)
        {
            // The model must be a PickFamilyTicket, or the as-cast yields null and the next line
            // throws.
            var pickTicketModel = model as PickFamilyTicket;
            pickTicketModel.NumberOfExtraPlayed = ticket.NumberOfExtras;
        }

        protected override void PopulateTicketBoards(BaseTicket model, ITicket ticket)
        {
            // The ticket must be a Ticket, and each selected board a Pick3Board or Pick4Board
            // matching the model; any other model type gets no boards here.
            var standardTicket = ticket as Ticket;

            if (model is Pick3Ticket pick3Model)
            {
                PopulatePick3Board(standardTicket, pick3Model);
            }
            else if (model is Pick4Ticket pick4Model)
            {
                PopulatePick4Board(standardTicket, pick4Model);
            }
        }

        private void PopulatePick3Board(Ticket standardTicket, Pick3Ticket pick3Model)
        {
            foreach (Board selectedBoard in standardTicket.SelectedBoards)
            {
                var board = selectedBoard as Pick3Board;
                // Pick 3 rows carry the wager; quick-pick is always false, so qp is written as
                // "f".
                pick3Model.AddBoard(new PickRow
                {
                    Picks = board.SelectedNumbers,
                    BetType = playtypeToString[board.PickPlayType],
                    Wager = board.Wager,
                    IsQuickPick = false
                });
            }
        }

        private void PopulatePick4Board(Ticket standardTicket, Pick4Ticket pick4Model)
        {
            foreach (Board selectedBoard in standardTicket.SelectedBoards)
            {
                var board = selectedBoard as Pick4Board;
                // Pick 4 rows leave Wager at 0.
                pick4Model.AddBoard(new PickRow
                {
                    Picks = board.SelectedNumbers,
                    BetType = playtypeToString[board.PickPlayType],
                    IsQuickPick = false
                });
            }
        }
    }
}
