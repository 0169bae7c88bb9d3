/*
 * Plain ticket data holder; SelectedNumbers is a list of number lists that starts empty, not null.
 */
using System.Collections.Generic;

namespace Data
{
    public class RepositoryTicketModel
    {
        public string Game { get; set; }
        public decimal CostPerBoard { get; set; }
        public int NumberOfBoards { get; set; }
        public List<List<int>> SelectedNumbers { get; set; } = new List<List<int>>();
    }
}
