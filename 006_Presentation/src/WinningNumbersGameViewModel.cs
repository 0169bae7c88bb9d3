/*
 * Per-game menu entry with display name, logo and background asset names; the adapter leaves
 * Banner unset.
 */
namespace Presentation
{
	public class WinningNumbersGameViewModel : IGameViewModel
	{
		public Domain.Game Game { get; set; }

		public string GameName { get; set; }

		public string LogoName { get; set; }

		public string DefaultBackgroundName  { get; set; }

		public WinningNumbersBannerViewModel Banner { get; set; }
	}
}
