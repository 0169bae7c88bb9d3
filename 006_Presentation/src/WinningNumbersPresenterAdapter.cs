/*
 * Turns domain winning-number results into display-ready view models: padded or trimmed numbers,
 * currency and count strings, readable prize categories and sub-draw titles. Each public Convert
 * builds a fresh view model through private helpers; prizes run through a per-game customisation
 * delegate, then the view-model build, then capitalisation, and for main draws a category rewrite.
 * Pick results go through ConvertPickWinningNumbers, which needs Pick2, Pick3 and Pick4 together.
 * Banners are handed to a separate banner adapter that shares this class's game converter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Presentation
{
	public class WinningNumbersPresenterAdapter : IWinningNumbersPresenterAdapter
	{
		/// <summary>
		/// Width for main and sub-draw numbers and the Lotto-style bonus number, e.g. 7 becomes
		/// "07".
		/// </summary>
		private const int DrawNumberLength = 2;
		/// <summary>
		/// Width for extra draw numbers, e.g. 4321 becomes "0004321".
		/// </summary>
		private const int ExtraNumberLength = 7;

		/// <summary>
		/// Pins currency and count formatting to en-CA, e.g. 1234567.5 renders as "$1,234,567.50"
		/// whatever the machine culture.
		/// </summary>
		private readonly IFormatProvider DefaultCulture = new CultureInfo("en-CA");

		private readonly IGameConverter gameConverter;
		private readonly ISubDrawNameProvider subDrawNameProvider;
		private readonly ISubDrawNameProvider bonusDrawNameProvider;
		private readonly IWinningNumbersPresenterBannerAdapter bannerAdapter;

		/// <summary>
		/// Only the sub-draw title provider can be supplied by the caller; the bonus-draw provider,
		/// game converter and banner adapter are always built here, and the banner adapter gets
		/// this same game converter.
		/// </summary>
		public WinningNumbersPresenterAdapter(ISubDrawNameProvider subDrawNameProvider = null)
		{
			this.subDrawNameProvider = subDrawNameProvider ?? new SubDrawNameProvider();
			bonusDrawNameProvider = new BonusDrawNameProvider();
			gameConverter = new GameConverter();
			bannerAdapter = new WinningNumbersPresenterBannerAdapter(gameConverter);
		}

		/// <summary>
		/// Full conversion for Lotto-style games: numbers are zero-padded, and the optional extra
		/// and bonus draws are filled in. MainDraw and SubDraw must be present, since neither is
		/// null-checked.
		/// </summary>
		public WinningNumbersViewModel Convert(Domain.WinningNumbers winningNumbers)
		{
			return new WinningNumbersViewModel
			{
				Game = winningNumbers.Game,
				Date = ConvertDate(winningNumbers.Date),
				MainDraw = ConvertMainDraw(winningNumbers),
				ExtraDraw = ConvertExtraDraw(winningNumbers),
				SubDraw = ConvertSubDraw(winningNumbers),
				BonusDraw = ConvertBonusDraw(winningNumbers),
				DateTimeUpdated = ConvertLastUpdateTime(winningNumbers.DateTimeUpdated)
			};
		}

		/// <summary>
		/// Pick variant: main numbers lose leading zeros, the bonus number is not padded, and
		/// BonusDraw is left null. Extra and sub draws are converted the same way as in Convert.
		/// </summary>
		public WinningNumbersViewModel ConvertPick(Domain.WinningNumbers winningNumbers)
		{
			return new WinningNumbersViewModel
			{
				Game = winningNumbers.Game,
				Date = ConvertDate(winningNumbers.Date),
				MainDraw = ConvertPickMainDraw(winningNumbers),
				ExtraDraw = ConvertExtraDraw(winningNumbers),
				SubDraw = ConvertSubDraw(winningNumbers),
				DateTimeUpdated = ConvertLastUpdateTime(winningNumbers.DateTimeUpdated)
			};
		}

		/// <summary>
		/// Shifts the timestamp back five hours before keeping only the date, so an update at 03:00
		/// shows the previous day. Returns an empty string if the shift throws, e.g. when it would
		/// go below DateTime.MinValue.
		/// </summary>
		private string ConvertLastUpdateTime(DateTime dateTime)
		{
			try
			{
				TimeSpan timeSpanFromCstToEst = TimeSpan.FromHours(-5);
				DateTime dateTimeWithTimeZone = dateTime.Add(timeSpanFromCstToEst);
				return dateTimeWithTimeZone.ToString("MMMM dd, yyyy");
			}catch(Exception e)
		{
				return "";
			}
		}

		private string ConvertDate(DateTime date)
		{
			// Uses the current culture for day and month names, unlike the en-CA prize formats.
			return date.ToString("dddd, MMMM d, yyyy");
		}

		/// <summary>
		/// Main prizes pass through the game's customisation, then the category rewrite, e.g. "6 of
		/// 7 + Bonus" becomes "6/7+".
		/// </summary>
		private MainDrawViewModel ConvertMainDraw(Domain.WinningNumbers winningNumbers)
		{
			return new MainDrawViewModel
			{
				Numbers = ConvertDrawNumbers(winningNumbers.MainDraw.Numbers),
				BonusNumber = PadWithZeros(winningNumbers.MainDraw.BonusNumber, DrawNumberLength),
				Prizes = ConvertPrizes(winningNumbers.MainDraw.Prizes, GetPrizeBreakdownCustomisation(winningNumbers.Game))
					.Select(WithMainPrizeCategoryFormat)
					.ToList()
			};
		}

		private MainDrawViewModel ConvertPickMainDraw(Domain.WinningNumbers winningNumbers)
		{
			return new MainDrawViewModel
			{
				Numbers = ConvertDrawNumbersRemoveLeadingZeros(winningNumbers.MainDraw.Numbers),
				BonusNumber = winningNumbers.MainDraw.BonusNumber.ToString(),
				Prizes = ConvertPrizes(winningNumbers.MainDraw.Prizes, GetPrizeBreakdownCustomisation(winningNumbers.Game))
					.Select(WithMainPrizeCategoryFormat)
					.ToList()
			};
		}

		/// <summary>
		/// With no extra draw this returns an empty view model with Number and Prizes null, not
		/// null itself, unlike ConvertBonusDraw. Extra prizes always get the NOT WON rule for unwon
		/// orders 1 and 2, whatever the game.
		/// </summary>
		private ExtraDrawViewModel ConvertExtraDraw(Domain.WinningNumbers winningNumbers)
		{
			if (winningNumbers.ExtraDraw == null)
			{
				return new ExtraDrawViewModel();
			}

			return new ExtraDrawViewModel
			{
				Number = PadWithZeros(winningNumbers.ExtraDraw.ExtraNumber, ExtraNumberLength),
				Prizes = ConvertPrizes(winningNumbers.ExtraDraw.Prizes, DisplayNotWonMainAndSecondaryJackpotValueAsNotWon)
			};
		}

		private List<string> ConvertDrawNumbers(List<string> drawNumbers)
		{
			// PadLeft only widens: "7" becomes "07", while "12" or longer strings stay as they
			// are.
			return drawNumbers.Select(s => s.PadLeft(DrawNumberLength, '0')).ToList();
		}

		private List<string> ConvertDrawNumbersRemoveLeadingZeros(List<string> drawNumbers)
		{
			List<string> trimmedDrawNumbers = new List<string>();

			foreach (string item in drawNumbers)
			{
				// Strips every leading zero: "007" becomes "7", while an all-zero entry such as
				// "000" trims to empty and is shown as "0".
				string newDrawNumber = item.TrimStart('0');
				trimmedDrawNumbers.Add(newDrawNumber.Length > 0 ? newDrawNumber : "0");
			}

			return trimmedDrawNumbers;
		}

		private string PadWithZeros(int number, int length)
		{
			// Builds a "D" format of the given width, e.g. D7 turns 42 into "0000042".
			return number.ToString(string.Format("D{0}", length));
		}

		/// <summary>
		/// Used for sub-draw prizes, which get no per-game customisation.
		/// </summary>
		private List<PrizeViewModel> ConvertPrizes(List<Domain.Prize> prizes)
		{
			return ConvertPrizes(prizes, NoPrizeCustomisation);
		}

		private List<PrizeViewModel> ConvertPrizes(List<Domain.Prize> prizes, Func<Domain.Prize, Domain.Prize> prizeCustomisation)
		{
			// Order matters: customisation rewrites raw category codes and values before
			// formatting, and capitalisation runs last on the built category. Each category must
			// be non-empty, since CapitaliseFirstLetter takes its first character.
			return prizes.Select(prizeCustomisation)
				.Select(p => new PrizeViewModel
				{
					Category = p.Category,
					TotalWinners = GetTotalWinners(p),
					Value = ConvertPrizeValue(p.Value)
				})
				.Select(WithCapitalisedCategory)
				.ToList();
		}

		private string GetTotalWinners(Domain.Prize prize)
		{
			// With no per-location breakdown the plain total is shown with en-CA grouping, e.g.
			// 1234 as "1,234"; otherwise the location list replaces the count.
			if (prize.WinnersLocations.Count <= 0)
			{
				return prize.TotalWinners.ToString("N0", DefaultCulture);
			}

			return ConvertWinnersLocations(prize.WinnersLocations);
		}
		private PrizeViewModel WithMainPrizeCategoryFormat(PrizeViewModel prizeViewModel)
		{
			// Replaces " of " only between two digits, so "5 of 7" becomes "5/7" while a mapped
			// name like "4 of a Kind" is left alone. The bonus suffix is then folded into a plus
			// sign.
			prizeViewModel.Category = Regex.Replace(prizeViewModel.Category, @"(?<=[0-9]) of (?=[0-9])", "/");

			prizeViewModel.Category = prizeViewModel.Category.Replace(" + Bonus", "+");
			return prizeViewModel;
		}		
	
		private PrizeViewModel WithCapitalisedCategory(PrizeViewModel prizeViewModel)
		{
			prizeViewModel.Category = CapitaliseFirstLetter(prizeViewModel.Category);
			return prizeViewModel;
		}

		private string ConvertPrizeValue(Domain.PrizeValue value)
		{
			// Text values come from the customisation rules or the source; numeric ones are
			// formatted as en-CA currency.
			if (!value.NumericValue.HasValue)
			{
				return ConvertPrizeTextValue(value.TextValue);
			}

			return value.NumericValue.Value.ToString("C", DefaultCulture);
		}

		private string ConvertPrizeTextValue(string value)
		{
			// Splits on single spaces and title-cases each word, e.g. "CARRIED OVER" becomes
			// "Carried Over" and "$1,000 A Day for Life" becomes "$1,000 A Day For Life". Two
			// spaces in a row give an empty word, on which CapitaliseFirstLetter throws.
			var words = value.Split(' ');

			for (int i = 0; i < words.Length; i++)
			{
				words[i] = words[i].ToLower();
				words[i] = CapitaliseFirstLetter(words[i]);
			}

			return string.Join(" ", words);
		}

		private string CapitaliseFirstLetter(string word)
		{
			// Throws ArgumentOutOfRangeException for an empty string; the rest of the word keeps
			// its case.
			var firstLetter = word.Substring(0, 1);
			return firstLetter.ToUpper() + word.Substring(1);
		}

		private string ConvertWinnersLocations(List<Domain.WinnersLocation> winnersLocations)
		{
			var locations = new List<string>();

			foreach (var winnersLocation in winnersLocations)
			{
				var totalWinners = winnersLocation.TotalWinners;
				var location = ConvertLocationToAbbreviation(winnersLocation.Location);

				locations.Add(string.Format("{0} {1}", totalWinners, location));
			}
			// Each location becomes "count abbreviation", joined by a comma and newline, e.g. two
			// in Winnipeg and one in Calgary give "2 WPG,\n1 CGY".
			return string.Join(",\n", locations);
		}

		private string ConvertLocationToAbbreviation(string location)
		{
			// Matching ignores case via ToLower; an unknown location is returned unchanged, in its
			// original casing.
			switch (location.ToLower())
			{
				case "manitoba":
					return "MB";
				case "winnipeg":
					return "WPG";
				case "saskatchewan":
					return "SASK";
				case "regina":
					return "REG";
				case "saskatoon":
					return "SKTN";
				case "alberta":
					return "AB";
				case "edmonton":
					return "EDM";
				case "calgary":
					return "CGY";
				case "yukon":
					return "YT";
				case "whitehorse":
					return "WHTH";
				case "nunavut":
					return "NU";
				case "northwest territories":
					return "NWT";
				case "yellowknife":
					return "YLNF";
				case "subscription":
					return "SUB";
				case "british columbia":
					return "BC";
				case "ontario":
					return "ONT";
				case "quebec":
					return "QUE";
				case "the atlantic provinces":
					return "ATL";
				case "playnow":
					return "PNOW";
				default:
					return location;
			}
		}

		private SubDrawViewModel ConvertSubDraw(Domain.WinningNumbers winningNumbers)
		{
			// Title and caption come from the caller-supplied or default sub-draw provider;
			// SubDraw is dereferenced without a null check, so it must be present.
			return new SubDrawViewModel
			{
				Title = subDrawNameProvider.GetSubDrawName(winningNumbers.Game),
				Caption = subDrawNameProvider.GetSubDrawCaption(winningNumbers.Game),
				Draws = ConvertSubDraws(winningNumbers.SubDraw.Draws)
			};
		}

		private List<SubDrawPrizeViewModel> ConvertSubDraws(List<Domain.SubPrizeDraw> subDraws)
		{
			var subDrawsViewModel = new List<SubDrawPrizeViewModel>();

			foreach (var subDraw in subDraws)
			{
				var subDrawViewModel = new SubDrawPrizeViewModel
				{
					Numbers = ConvertSubDrawNumbers(subDraw.Numbers),
					Prizes = ConvertPrizes(subDraw.Prizes)
				};

				subDrawsViewModel.Add(subDrawViewModel);
			}

			return subDrawsViewModel;
		}

		private SubDrawViewModel ConvertBonusDraw(Domain.WinningNumbers winningNumbers)
		{
			// Returns null when absent, so consumers must check BonusDraw, whereas ExtraDraw is
			// never null.
			if (winningNumbers.BonusDraw == null)
			{
				return null;
			}

			return new SubDrawViewModel
			{
				Title = bonusDrawNameProvider.GetSubDrawName(winningNumbers.Game),
				Caption = bonusDrawNameProvider.GetSubDrawCaption(winningNumbers.Game),
				Draws = ConvertSubDraws(winningNumbers.BonusDraw.Draws)
			};

		}

		/// <summary>
		/// Same padding as main numbers: "3" becomes "03".
		/// </summary>
		private List<string> ConvertSubDrawNumbers(List<string> numbers)
		{
			return numbers.Select(s => s.PadLeft(DrawNumberLength, '0')).ToList();
		}

		#region Draw dates
		public List<DrawDateViewModel> Convert(List<DateTime> drawDates)
		{
			return drawDates.Select(d => new DrawDateViewModel(d)).ToList();
		}
		#endregion

		#region Games
		public List<WinningNumbersGameViewModel> Convert(List<Domain.Game> games)
		{
			return games.Select(ConvertGameToGameViewModel).ToList();
		}

		/// <summary>
		/// Logo and background asset names are both derived from the converter's game id; Banner is
		/// not set here.
		/// </summary>
		private WinningNumbersGameViewModel ConvertGameToGameViewModel(Domain.Game game)
		{
			var gameId = gameConverter.ConvertToGameId(game);

			return new WinningNumbersGameViewModel
			{
				Game = game,
				GameName = gameConverter.ConvertToDisplayName(game),
				LogoName = "winningnumbers_" + gameId,
				DefaultBackgroundName = "wn_banner_" + gameId
			};
		}
		#endregion

		#region Prize breakdown customisation
		/// <summary>
		/// Returns the per-game rule applied to each main-draw prize before formatting. Composed
		/// rules run in order, so a later rule can overwrite an earlier one's value. Games not
		/// listed get an identity rule.
		/// </summary>
		private Func<Domain.Prize, Domain.Prize> GetPrizeBreakdownCustomisation(Domain.Game game)
		{
			switch (game)
			{
				case Domain.Game.MaxMillions:
				case Domain.Game.GuaranteedPrizeDraw:
					// For an unwon order-1 prize, NOT WON is set first and then replaced by
					// CARRIED OVER; an unwon order-2 prize stays NOT WON.
					return p =>
					{
						p = DisplayNotWonMainAndSecondaryJackpotValueAsNotWon(p);
						return DisplayNotWonJackpotValueAsCarriedOver(p);
					};
				case Domain.Game.LottoMax:
				case Domain.Game.LottoMaxMillionaire:
					return DisplayNotWonMainAndSecondaryJackpotValueAsNotWon;
				case Domain.Game.DailyGrand:
					// A single order-1 or order-2 winner swaps the amount for the lifetime-prize
					// text; with zero winners those orders read NOT WON, and with two or more the
					// numeric value stays.
					return p =>
					{
						p = DisplayNotWonMainAndSecondaryJackpotValueAsNotWon(p);
						p = DisplayDailyGrandMainJackpotText(p);
						return DisplayDailyGrandSecondaryJackpotText(p);
					};
				case Domain.Game.Pick2:
					return p =>
					{
						p.Category = Pick2CategoryNameMappings(p.Category);
						return DisplayNotWonMainAndSecondaryJackpotValueAsNotWon(p);
					};
				case Domain.Game.Pick3:
					// Pick3 marks orders 1 and 6 as NOT WON when unwon, instead of orders 1 and 2.
					return p =>
					{
						p.Category = Pick3And4CategoryNameMappings(p.Category);
						return DisplayNotWonForLargestPick3Jackpots(p);
					};
				case Domain.Game.Pick4:
					return p =>
					{
						p.Category = Pick3And4CategoryNameMappings(p.Category);
						return DisplayNotWonMainAndSecondaryJackpotValueAsNotWon(p);
					};
				case Domain.Game.PokerLotto:
					return p =>
					{
						// Unwon orders 1, 2, 5 and 6 all read NOT WON for this game.
						p.Category = PokerLottoNameMappings(p.Category);
						p = DisplayNotWonMainAndSecondaryJackpotValueAsNotWon(p);
						return DisplayNotWonMainAndSecondaryInstantWinValueAsNotWon(p);
					};
				default:
					return NoPrizeCustomisation;
			}
		}

		#endregion Prize breakdown customisation

		#region Winners
		/// <summary>
		/// Dates use a 12-hour clock with en-CA AM/PM markers, and the location joins city and
		/// province with a comma.
		/// </summary>
		public List<WinnerViewModel> Convert(Domain.TrackedWinners winners)
		{
			return winners.Winners.Select(w => new WinnerViewModel
			{
				Category = w.Type,
				Date = w.Date.ToString("MMM dd, yyyy hh:mm:ss tt", DefaultCulture),
				Location = w.City + ", " + w.Province,
				Prize = w.Amount
			}).ToList();
		}
		#endregion

		#region Pick games
		public PickWinningNumbersViewModel ConvertPickWinningNumbers(List<Domain.WinningNumbers> winningNumbers)
		{
			// First throws InvalidOperationException if any of the three games is missing; with
			// duplicates the earliest entry wins.
			var pick2WinningNumbers = winningNumbers.First(wn => wn.Game == Domain.Game.Pick2);
			var pick3WinningNumbers = winningNumbers.First(wn => wn.Game == Domain.Game.Pick3);
			var pick4WinningNumbers = winningNumbers.First(wn => wn.Game == Domain.Game.Pick4);

			return new PickWinningNumbersViewModel
			{
				Date = ConvertDate(pick2WinningNumbers.Date),
				Pick2ViewModel = ConvertPick(pick2WinningNumbers),
				Pick3ViewModel = AddPrizeSeparators(ConvertPick(pick3WinningNumbers)),
				Pick4ViewModel = ConvertPick(pick4WinningNumbers)
			};
		}

		private WinningNumbersViewModel AddPrizeSeparators(WinningNumbersViewModel winningNumbers)
		{
			// Inserts shift later items, so the second separator at index 4 lands after the third
			// original prize: prizes A, B, C, D become A, Box:, B, C, Straight/Box:, D. At least
			// three prizes are needed, or Insert throws ArgumentOutOfRangeException.
			winningNumbers.MainDraw.Prizes.Insert(1, CreatePrizeViewModelSeparator("Box:"));
			winningNumbers.MainDraw.Prizes.Insert(4, CreatePrizeViewModelSeparator("Straight/Box:"));
			return winningNumbers;
		}

		private static PrizeViewModel CreatePrizeViewModelSeparator(string title)
		{
			// Separator rows carry only a title, with empty winner and value columns.
			return new PrizeViewModel
			{
				Category = title,
				TotalWinners = "",
				Value = ""
			};
		}
		#endregion

		#region Keno games
		public KenoWinningNumbersViewModel ConvertKenoWinningNumbers(List<Domain.WinningNumbers> winningNumbers)
		{
			// Keno numbers pass through unpadded, and each view model holds the domain's own
			// Numbers list rather than a copy.
			return new KenoWinningNumbersViewModel
			{
				DrawNumberViewModels = winningNumbers.Select(w => new DrawNumberViewModel()
				{
					DrawNumber = w.MainDraw.DrawNumber,
					Numbers = w.MainDraw.Numbers
				}).ToList()
			};
		}
		#endregion

		#region Banners
		public List<WinningNumbersBannerViewModel> ConvertBanners(List<Domain.WinningNumbersBanner> banners)
		{
			return bannerAdapter.ConvertBanners(banners);
		}
		#endregion

		#region Prize breakdown name mapping
		/// <summary>
		/// Identity rule for games and sub-draws that need no prize rewriting.
		/// </summary>
		private static Func<Domain.Prize, Domain.Prize> NoPrizeCustomisation
		{
			get { return p => p; }
		}

		private static Func<Domain.Prize, Domain.Prize> DisplayNotWonJackpotValueAsCarriedOver
		{
			get
			{
				return prize =>
				{
					if (prize.Order == 1 && prize.TotalWinners == 0)
					{
						prize.Value = new Domain.PrizeValue
						{
							TextValue = "CARRIED OVER"
						};
					}

					return prize;
				};
			}
		}

		private static Func<Domain.Prize, Domain.Prize> DisplayDailyGrandMainJackpotText
		{
			get
			{
				return prize =>
				{
					if (prize.Order == 1 && prize.TotalWinners == 1)
					{
						prize.Value = new Domain.PrizeValue
						{
							TextValue = "$1,000 A Day for Life"
						};
					}

					return prize;
				};
			}
		}

		private static Func<Domain.Prize, Domain.Prize> DisplayDailyGrandSecondaryJackpotText
		{
			get
			{
				return prize =>
				{
					if (prize.Order == 2 && prize.TotalWinners == 1)
					{
						prize.Value = new Domain.PrizeValue
						{
							TextValue = "$25,000 A Year for Life"
						};
					}

					return prize;
				};
			}
		}

		private static Func<Domain.Prize, Domain.Prize> DisplayNotWonMainAndSecondaryJackpotValueAsNotWon
		{
			get
			{
				return prize =>
				{
					// The check also matches any order of zero or below, not just 1 and 2.
					if (prize.Order <= 2 && prize.TotalWinners == 0)
					{
						prize.Value = new Domain.PrizeValue
						{
							TextValue = "NOT WON"
						};
					}

					return prize;
				};
			}
		}

		private static Func<Domain.Prize, Domain.Prize> DisplayNotWonForLargestPick3Jackpots
		{
			get
			{
				return prize =>
				{
					if (prize.Order == 1 || prize.Order == 6)
					{
						if (prize.TotalWinners == 0)
						{
							prize.Value = new Domain.PrizeValue
							{
								TextValue = "NOT WON"
							};
						}
					}

					return prize;
				};
			}
		}

		private static Func<Domain.Prize, Domain.Prize> DisplayNotWonMainAndSecondaryInstantWinValueAsNotWon
		{
			get
			{
				return prize =>
				{
					if (prize.Order == 5 || prize.Order == 6)
					{
						if (prize.TotalWinners == 0)
						{
							prize.Value = new Domain.PrizeValue
							{
								TextValue = "NOT WON"
							};
						}
					}

					return prize;
				};
			}
		}

		private Func<string, string> Pick2CategoryNameMappings
		{
			get
			{
				return name =>
				{
					switch (name)
					{
						// Mapped names contain a newline, so the category wraps onto two lines;
						// codes not listed pass through unchanged.
						case "STREXT": return "Both digits\n(exact order)";
						case "LEFT1": return "First digit\n(exact order)";
						default: return name;
					}
				};
			}
		}

		private Func<string, string> Pick3And4CategoryNameMappings
		{
			get
			{
				return name =>
				{
					switch (name)
					{
						// Pick3 and Pick4 share this table; unlisted codes pass through and only
						// have their first letter capitalised later.
						case "STREXT": return "Straight\n(exact order)";
						case "BX3ANY": return "3-Way Box\n(any order)";
						case "BX4ANY": return "4-Way Box\n(any order)";
						case "BX6ANY": return "6-Way Box\n(any order)";
						case "BX12ANY": return "12-Way Box\n(any order)";
						case "BX24ANY": return "24-Way Box\n(any order)";
						case "SB6EXT": return "6-Way Straight\n(exact order)";
						case "SB6ANY": return "6-Way Box\n(any order)";
						case "SB3EXT": return "3-Way Straight\n(exact order)";
						case "SB3ANY": return "3-Way Box\n(any order)";
						default: return name;
					}
				};
			}
		}

		private Func<string, string> PokerLottoNameMappings
		{
			get
			{
				return name =>
				{
					switch (name)
					{
						// Unlisted codes pass through unchanged.
						case "RF": return "Royal Flush";
						case "SF": return "Straight Flush";
						case "4KD": return "4 of a Kind";
						case "FH": return "Full House";
						case "FLS": return "Flush";
						case "STR": return "Straight";
						case "3KD": return "3 of a Kind";
						case "2PR": return "2 Pair";
						case "PJB": return "Pair of Jacks or better";
						default: return name;
					}
				};
			}
		}
		#endregion
	}
}
