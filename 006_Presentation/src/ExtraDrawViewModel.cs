/*
 * Holds an extra draw's padded number and prizes; both stay null when there is no extra draw.
 */
namespace Presentation
{
	public class ExtraDrawViewModel
	{
		public string Number { get; set; }

		public System.Collections.Generic.List<PrizeViewModel> Prizes { get; set; }
	}
}
