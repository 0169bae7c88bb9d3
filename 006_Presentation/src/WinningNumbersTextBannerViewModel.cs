/*
 * Banner variant that carries a free-text message instead of jackpot details.
 */
namespace Presentation
{
	public class WinningNumbersTextBannerViewModel : WinningNumbersBannerViewModel
	{
		public string Text { get; set; }
	}
}
