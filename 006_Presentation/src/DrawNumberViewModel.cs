/*
 * Pairs one draw's number with its drawn numbers, as used for Keno.
 */
using System.Collections.Generic;

namespace Presentation
{
	public class DrawNumberViewModel
	{
		public int DrawNumber { get; set; }
		public List<string> Numbers { get; set; }
	}
}
