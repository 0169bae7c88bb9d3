/*
 * Display models for winning numbers: standard games carry a main draw, optional extra, sub and
 * bonus draws and an update time, while the Keno and Pick subclasses set their Game in the
 * constructor and hold per-draw or per-game child models. Values are kept as strings or lists of
 * strings, so any formatting happens before they reach these types.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class WinningNumbersViewModel : BaseWinningNumbersViewModel
    {
        public MainDrawViewModel  MainDraw { get; set; }
        public ExtraDrawViewModel ExtraDraw { get; set; }
        public SubDrawViewModel   SubDraw { get; set; }
        /// <summary>
        /// The bonus draw reuses the sub draw shape of title, caption and draws.
        /// </summary>
        public SubDrawViewModel   BonusDraw { get; set; }
        public string             DateTimeUpdated { get; set; }
    }

    public class MainDrawViewModel
    {
        public List<string>        Numbers { get; set; }
        public string              BonusNumber { get; set; }
        /// <summary>
        /// Prizes pair with the numbers above them; PrizeViewModel keeps category, value and winner
        /// count as text.
        /// </summary>
        public List<PrizeViewModel> Prizes { get; set; }
    }

    public class PrizeViewModel
    {
        public string Category { get; set; }
        public string Value { get; set; }
        public string TotalWinners { get; set; }
    }

    public class KenoWinningNumbersViewModel : BaseWinningNumbersViewModel
    {
        public List<DrawNumberViewModel> DrawNumberViewModels { get; set; }

        public KenoWinningNumbersViewModel()
        {
            // Game is fixed to Keno and the list starts empty rather than null, so callers can add
            // draws straight away.
            Game             = Game.Keno;
            DrawNumberViewModels = new List<DrawNumberViewModel>();
        }
    }

    public class PickWinningNumbersViewModel : BaseWinningNumbersViewModel
    {
        public WinningNumbersViewModel Pick2ViewModel { get; set; }
        public WinningNumbersViewModel Pick3ViewModel { get; set; }
        public WinningNumbersViewModel Pick4ViewModel { get; set; }

        public PickWinningNumbersViewModel()
        {
            // Game is fixed to Pick; the three per-game models stay null until they are assigned.
            Game = Game.Pick;
        }
    }

    public class SubDrawViewModel
    {
        public string                    Title { get; set; }
        public string                    Caption { get; set; }
        /// <summary>
        /// Each entry holds its own numbers and prizes, so one sub draw can list several draws.
        /// </summary>
        public List<SubDrawPrizeViewModel> Draws { get; set; }
    }

    public class SubDrawPrizeViewModel
    {
        public List<string>        Numbers { get; set; }
        public List<PrizeViewModel> Prizes { get; set; }
    }

    public class WinnerViewModel
    {
        public string Category { get; set; }
        public string Location { get; set; }
        public string Prize { get; set; }
        public string Date { get; set; }
    }
}
