/*
 * Game and background asset name shared by the text and jackpot banner kinds.
 */
namespace Presentation
{
	public abstract class WinningNumbersBannerViewModel
	{
		public Domain.Game Game { get; set; }

		public string BackgroundName { get; set; }
	}
}
