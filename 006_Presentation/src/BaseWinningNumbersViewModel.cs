/*
 * Game and date shared by result view models, settable only within this assembly.
 */
namespace Presentation
{
	public abstract class BaseWinningNumbersViewModel
	{
		public Domain.Game Game { get; internal set; }

		public string Date { get; internal set; }
	}
}
