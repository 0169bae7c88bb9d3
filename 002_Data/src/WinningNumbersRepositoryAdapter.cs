/*
 * Converts gateway draw results, win tracker entries and banner data into domain objects. Dates
 * are parsed with the invariant culture, game names go through the shared game converter, and
 * every converted draw is stamped with the time the dateReceivedProvider reports. Missing prize
 * lists, winner locations and sub-draws fall back to empty ones, while the EXTRA and bonus draws
 * stay null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Domain;

namespace Data
{
    /// <summary>
    /// Turns gateway results into domain winning numbers, winners and banners; an unknown game
    /// name throws from the game converter.
    /// </summary>
    public class WinningNumbersRepositoryAdapter : IWinningNumbersRepositoryAdapter
    {
        /// <summary>
        /// Used by every conversion that carries a game, so draws, text banners and jackpot banners
        /// all share one name mapping.
        /// </summary>
        private readonly IGameConverter gameConverter;
        private readonly IDateReceivedProvider dateReceivedProvider;

        public WinningNumbersRepositoryAdapter(IGameConverter gameConverter, IDateReceivedProvider dateReceivedProvider)
        {
            this.gameConverter = gameConverter;
            this.dateReceivedProvider = dateReceivedProvider;
        }

        /// <summary>
        /// A missing sub-draw becomes an empty one, while a missing EXTRA or bonus draw stays null.
        /// </summary>
        public WinningNumbers Convert(WinningNumbersResponse response)
        {
            // A DrawDate that DateTime.Parse cannot read throws FormatException, so a single bad
            // draw fails the whole call, including a multi-draw list.
            return new WinningNumbers
            {
                Game = gameConverter.Convert(response.GameName),
                Date = DateTime.Parse(response.DrawDate, CultureInfo.InvariantCulture),
                MainDraw = new MainDraw
                {
                    DrawNumber = response.DrawNumber,
                    Numbers = response.Numbers,
                    BonusNumber = response.Bonus,
                    Prizes = ConvertPrizes(response.Prizes)
                },
                ExtraDraw = response.Extra == null ? null : new ExtraDraw
                {
                    Numbers = response.Extra.Numbers,
                    Prizes = ConvertPrizes(response.Extra.Prizes)
                },
                SubDraw = ConvertSubDraw(response.SubDraw) ?? new SubDraw { Draws = new List<SubPrizeDraw>() },
                BonusDraw = ConvertSubDraw(response.BonusDraw),
                DateTimeUpdated = dateReceivedProvider.ObtainDateTimeResponseReceived()
            };
        }

        private SubDraw ConvertSubDraw(SubDrawItem subDraw)
        {
            if (subDraw == null)
            {
                return null;
            }

            // Only the wrapper is checked for null; a sub-draw that is present but has a null
            // draws list throws in Select.
            return new SubDraw
            {
                Name = subDraw.Name,
                Caption = subDraw.Caption,
                Draws = subDraw.Draws.Select(d => new SubPrizeDraw
                {
                    Numbers = d.Numbers,
                    Prizes = ConvertPrizes(d.Prizes)
                }).ToList()
            };
        }

        private List<Prize> ConvertPrizes(List<PrizeItem> prizes)
        {
            // A null prize list gives an empty list, and a prize with null locations gets an empty
            // WinnersLocations, so callers can iterate without null checks.
            return (prizes ?? new List<PrizeItem>()).Select(p => new Prize
            {
                Order = p.Order,
                Category = p.Category,
                Value = ConvertPrizeValue(p.Value),
                TotalWinners = p.Winners,
                WinnersLocations = (p.Locations ?? new List<WinnersLocationItem>())
                    .Select(l => new WinnersLocation { Location = l.Location, TotalWinners = l.Winners })
                    .ToList()
            }).ToList();
        }

        private PrizeValue ConvertPrizeValue(string value)
        {
            // Anything that does not read as a number is kept as text, e.g. "FREE PLAY".
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var numericValue))
            {
                // NumberStyles.Number allows a sign, thousands separators and a decimal point, so
                // "1,000,000.00" reads as 1000000.00 under the invariant culture.
                return new PrizeValue { NumericValue = numericValue };
            }

            // Null also lands here because TryParse fails on null, which leaves TextValue null and
            // NumericValue unset.
            return new PrizeValue { TextValue = value };
        }

        public TrackedWinners Convert(WinTrackerResponse response)
        {
            // Each winner's DateTime text is parsed with the invariant culture; unlike draws, the
            // result gets no received-time stamp.
            return new TrackedWinners
            {
                Winners = response.Winners.Select(w => new PokerLottoWinner
                {
                    Type = w.PrizeType,
                    Amount = w.Amount,
                    Date = DateTime.Parse(w.DateTime, CultureInfo.InvariantCulture),
                    City = w.City,
                    Province = w.Province
                }).ToList()
            };
        }

        /// <summary>
        /// Each key names a game, by code or full name, and its value is that game's banner text.
        /// </summary>
        public List<WinningNumbersTextBanner> ConvertToTextBanners(Dictionary<string, string> keyValuePairs)
        {
            // Each dictionary entry becomes one banner, so a single key the game converter rejects
            // fails the whole list.
            return keyValuePairs.Select(pair => new WinningNumbersTextBanner
            {
                Game = gameConverter.Convert(pair.Key),
                Text = pair.Value
            }).ToList();
        }

        public List<WinningNumbersJackpotBanner> ConvertToJackpotBanners(JackpotsResponse networkResult)
        {
            // DateTimeOffset.Parse reads any offset in the text, and .DateTime then drops it, so a
            // time written with +05:00 keeps its written clock time instead of being shifted to
            // local time or UTC.
            return networkResult.JackpotItems.Select(j => new WinningNumbersJackpotBanner
            {
                Game = gameConverter.Convert(j.GameType),
                Amount = j.Amount,
                Date = DateTimeOffset.Parse(j.Date, CultureInfo.InvariantCulture).DateTime,
                SubDraws = j.SubDraws
            }).ToList();
        }
    }
}
