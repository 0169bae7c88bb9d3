/*
 * A board exposes its selected numbers as a settable list.
 */
using System.Collections.Generic;

namespace Domain
{
    public interface IBoard
    {
        List<int> SelectedNumbers { get; set; }
    }
}
