/*
 * Converts domain banners into text or jackpot banner view models, choosing the subtype by the
 * banner's runtime type. Every banner gets a background asset name built from the game converter's
 * id; jackpot banners also get amount, date and sub-draw strings shaped per game. Any other banner
 * type throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Presentation
{
	public class WinningNumbersPresenterBannerAdapter : IWinningNumbersPresenterBannerAdapter
	{
		private readonly IGameConverter gameConverter;
		private readonly CultureInfo defaultCulture;

		public WinningNumbersPresenterBannerAdapter(IGameConverter gameConverter)
		{
			this.gameConverter = gameConverter;
			// Used only for the PokerLotto timestamp; the other banner dates follow the current
			// culture.
			defaultCulture = new CultureInfo("en-CA");
		}

		public List<WinningNumbersBannerViewModel> ConvertBanners(List<Domain.WinningNumbersBanner> banners)
		{
			// One unrecognised banner aborts the whole list, since its exception propagates out of
			// ToList.
			return banners.Select(ConvertBannerToViewModel).ToList();
		}

		private WinningNumbersBannerViewModel ConvertBannerToViewModel(Domain.WinningNumbersBanner banner)
		{
			var gameId = gameConverter.ConvertToGameId(banner.Game);
			var defaultBackgroundName = "wn_banner_" + gameId;

			// Dispatches on runtime type; a banner matching neither subtype reaches the throw
			// below.
			if (banner is Domain.WinningNumbersTextBanner)
			{
				return ConvertTextBanner((Domain.WinningNumbersTextBanner)banner, defaultBackgroundName);
			}
			else if (banner is Domain.WinningNumbersJackpotBanner)
			{
				return ConvertJackpotBanner((Domain.WinningNumbersJackpotBanner)banner, defaultBackgroundName);
			}

			throw new Exception("WinningNumbersPresenterAdapter: Failed to convert banner to view model");
		}

		private WinningNumbersTextBannerViewModel ConvertTextBanner(Domain.WinningNumbersTextBanner banner, string backgroundName)
		{
			return new WinningNumbersTextBannerViewModel
			{
				Game = banner.Game,
				BackgroundName = backgroundName,
				Text = banner.Text
			};
		}

		private WinningNumbersJackpotBannerViewModel ConvertJackpotBanner(Domain.WinningNumbersJackpotBanner banner, string backgroundName)
		{
			return new WinningNumbersJackpotBannerViewModel
			{
				Game = banner.Game,
				BackgroundName = backgroundName,
				Amount = GetAmount(banner),
				Date = GetBannerDate(banner),
				SubDrawText = GetBannerSubDrawText(banner)
			};
		}

		private string GetAmount(Domain.WinningNumbersJackpotBanner banner)
		{
			switch (banner.Game)
			{
				case Domain.Game.MaxMillions:
					return banner.Amount;
				case Domain.Game.GuaranteedPrizeDraw:
					return "$" + banner.Amount;
				case Domain.Game.PokerLotto:
					// Keeps only the leading run of digits, commas and dollar signs, e.g. "$1,234
					// Est." gives "$1,234"; a decimal point also ends the run, so "$12.50" gives
					// "$12".
					return string.Concat(banner.Amount.TakeWhile(c => Char.IsDigit(c) || c == ',' || c == '$').ToList());
				default:
					return banner.Amount;
			}
		}

		private string GetBannerSubDrawText(Domain.WinningNumbersJackpotBanner banner)
		{
			// Zero sub-draws gives no line for any game.
			if (banner.SubDraws == 0)
			{
				return "";
			}

			switch (banner.Game)
			{
				case Domain.Game.MaxMillions:
					return string.Format("+{0} MAXMILLIONS", banner.SubDraws);
				case Domain.Game.GuaranteedPrizeDraw:
					// The plural follows the count: 1 gives "1 x $1 Million Guaranteed Prize", 3
					// gives "3 x $1 Million Guaranteed Prizes".
					return string.Format("{0} x $1 Million Guaranteed Prize{1}",
						banner.SubDraws,
						banner.SubDraws > 1 ? "s" : "");
				default:
					return "";
			}
		}

		private string GetBannerDate(Domain.WinningNumbersJackpotBanner banner)
		{
			switch (banner.Game)
			{
				case Domain.Game.PokerLotto:
					// No space before the AM/PM marker, and a fixed " CT" suffix is appended.
					return banner.Date.ToString("MMM dd, yyyy hh:mm:sstt", defaultCulture) + " CT";
				case Domain.Game.MaxMillions:
				case Domain.Game.GuaranteedPrizeDraw:
					return banner.Date.ToString("MMMM dd, yyyy");
				default:
					return "";
			}
		}
	}
}
