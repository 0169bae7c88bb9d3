/*
 * Jackpot banner text: amount, draw date and sub-draw line, each preformatted per game.
 */
namespace Presentation
{
	public class WinningNumbersJackpotBannerViewModel : WinningNumbersBannerViewModel
	{
		public string Amount { get; set; }

		public string Date { get; set; }

		public string SubDrawText { get; set; }
	}
}
