/*
 * Fills standard lotto JSON models. The details hook copies the extras count and, for
 * PlayBothTicket, the play-both flag. The boards hook adds one board per ticket board, taken from
 * the result of SortBoardSelectedNumbers.
 */
using Domain;

namespace Data
{
    internal class StandardJsonModelAdapter : GameJsonModelAdapter
    {
        protected override void PopulateTicketDetails(BaseTicket model, ITicket ticket)
        {
            var standardModel = model as StandardLottoTicket;
            standardModel.NumberOfExtraPlayed = ticket.NumberOfExtras;

            // Other tickets keep PlayBoth at its default "f".
            if (ticket is PlayBothTicket t)
            {
                standardModel.PlayBoth = t.IsPlayBoth ? trueString : falseString;
            }
        }

        protected override void PopulateTicketBoards(BaseTicket model, ITicket ticket)
        {
            var standardModel = model as StandardLottoTicket;
            var sortedTicket = SortBoardSelectedNumbers(ticket);

            // Reads exactly NumberOfBoards boards, so the sorted ticket must hold at least that
            // many; any further boards are skipped, and each board is written with qp "f".
            for (var boardIndex = 0; boardIndex < ticket.NumberOfBoards; boardIndex++)
            {
                Board selectedBoard = sortedTicket.SelectedBoards[boardIndex];
                standardModel.Boards.Add(new SingleMatrix
                {
                    Picks = selectedBoard.SelectedNumbers,
                    IsQuickPick = falseString
                });
            }
        }
    }
}
