/*
 * A ticket for one game with adjustable board, extra and draw counts, and boards added by index.
 * It calculates costs for the boards, the extras, the ticket and the total.
 */
namespace Domain
{
    public interface ITicket
    {
        int NumberOfBoards { get; set; }

        Game Game { get; }

        int NumberOfExtras { get; set; }

        int NumberOfDraws { get; set; }

        int SelectedBoardsCount { get; }

        decimal CostPerExtra { get; }

        IBoard GetSelectedBoard(int index);

        decimal CalculateTicketCost();

        void AddBoard(IBoard board, int index);

        decimal CalculateTotalCost();

        decimal GetBoardsCost();

        decimal CalculateExtrasCost();
    }
}
