/*
 * Holds one game's jackpot: the amount as text, the draw date and the sub-draw count.
 */
using System;

namespace Domain
{
    public class Jackpot
    {
        public Game Game { get; set; }

        public string Amount { get; set; }

        public DateTime Date { get; set; }

        public int SubDraws { get; set; }
    }
}
