/*
 * Contract for turning domain winning-number data into view models: single results, Pick and Keno
 * groups, draw dates, game lists, tracked winners and banners.
 */
using System;
using System.Collections.Generic;

namespace Presentation
{
	public interface IWinningNumbersPresenterAdapter
	{
		WinningNumbersViewModel Convert(Domain.WinningNumbers winningNumbers);

		/// <summary>
		/// Pick variant of Convert; the implementation trims leading zeros and leaves the bonus
		/// draw unset.
		/// </summary>
		WinningNumbersViewModel ConvertPick(Domain.WinningNumbers winningNumbers);

		List<DrawDateViewModel> Convert(List<DateTime> drawDates);

		List<WinningNumbersGameViewModel> Convert(List<Domain.Game> games);

		List<WinnerViewModel> Convert(Domain.TrackedWinners winners);

		PickWinningNumbersViewModel ConvertPickWinningNumbers(List<Domain.WinningNumbers> winningNumbers);

		KenoWinningNumbersViewModel ConvertKenoWinningNumbers(List<Domain.WinningNumbers> winningNumbers);

		List<WinningNumbersBannerViewModel> ConvertBanners(List<Domain.WinningNumbersBanner> banners);
	}

	/// <summary>
	/// Narrower contract for banners alone; WinningNumbersPresenterAdapter forwards its
	/// ConvertBanners to an implementation of it.
	/// </summary>
	public interface IWinningNumbersPresenterBannerAdapter
	{
		List<WinningNumbersBannerViewModel> ConvertBanners(List<Domain.WinningNumbersBanner> banners);
	}
}
