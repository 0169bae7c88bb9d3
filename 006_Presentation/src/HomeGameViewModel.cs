/*
 * Display name and home logo name for one home screen game.
 */
namespace Presentation
{
	public class HomeGameViewModel : IGameViewModel
	{
		public string GameName { get; set; }
		public string LogoName { get; set; }
	}
}
