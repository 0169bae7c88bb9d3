/*
 * Shapes the results of a draw. WinningNumbers ties a game and a date to its main draw, an extra
 * draw and named sub or bonus draws, each listing prizes with winner counts and locations. Banners
 * form a separate family keyed by game, carrying either a jackpot or plain text, and
 * RuntimeStorage keeps a list of the text kind. Apart from ExtraNumber, these types only hold
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public abstract class WinningNumbersBanner
    {
        public Game Game { get; set; }
    }

    public class WinningNumbersJackpotBanner : WinningNumbersBanner
    {
        public string Amount { get; set; }

        public DateTime Date { get; set; }

        public int SubDraws { get; set; }
    }

    public class WinningNumbersTextBanner : WinningNumbersBanner
    {
        public string Text { get; set; }
    }

    public class ExtraDraw
    {
        public List<Prize> Prizes { get; set; }

        public List<int> Numbers { get; set; }

        /// <summary>
        /// Returns the first number; an empty list throws InvalidOperationException, and a null
        /// list throws ArgumentNullException.
        /// </summary>
        public int ExtraNumber => Numbers.First();
    }

    public class MainDraw
    {
        public int DrawNumber { get; set; }

        public List<Prize> Prizes { get; set; }

        /// <summary>
        /// Main draw numbers are kept as strings, while ExtraDraw keeps its numbers as ints.
        /// </summary>
        public List<string> Numbers { get; set; }

        public int BonusNumber { get; set; }
    }

    public class SubDraw
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public List<SubPrizeDraw> Draws { get; set; }
    }

    public class SubPrizeDraw
    {
        public List<Prize> Prizes { get; set; }

        public List<string> Numbers { get; set; }
    }

    public class PokerLottoWinner
    {
        public string Type { get; set; }

        public string Amount { get; set; }

        public DateTime Date { get; set; }

        public string City { get; set; }

        public string Province { get; set; }
    }

    public class Prize
    {
        public int Order { get; set; }

        public string Category { get; set; }

        public PrizeValue Value { get; set; }

        public int TotalWinners { get; set; }

        public List<WinnersLocation> WinnersLocations { get; set; }
    }

    public class PrizeValue
    {
        /// <summary>
        /// Nullable, so a prize can carry a value only through TextValue.
        /// </summary>
        public decimal? NumericValue { get; set; }

        public string TextValue { get; set; }
    }

    public class TrackedWinners
    {
        public List<PokerLottoWinner> Winners { get; set; }

    }

    public class WinnersLocation
    {
        public string Location { get; set; }

        public int TotalWinners { get; set; }
    }

    public class WinningNumbers
    {
        public Game Game { get; set; }

        public DateTime Date { get; set; }

        public MainDraw MainDraw { get; set; }

        public ExtraDraw ExtraDraw { get; set; }

        public SubDraw SubDraw { get; set; }

        /// <summary>
        /// The bonus draw reuses the SubDraw shape, with its name, caption and per-draw prize
        /// lists.
        /// </summary>
        public SubDraw BonusDraw { get; set; }

        public DateTime DateTimeUpdated { get; set; }
    }
}
