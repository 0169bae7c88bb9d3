/*
 * Wraps a draw date and renders it in two display styles that use the current culture's names,
 * plus a compact yyyyMMdd key.
 */
using System;

namespace Presentation
{
	public class DrawDateViewModel
	{
		public DateTime Date { get; internal set; }

		public DrawDateViewModel(DateTime date)
		{
			Date = date;
		}

		public string GetHeaderStyle()
		{
			return Date.ToString("dddd, dd MMMM yyyy");
		}

		public string GetShortDisplayStyle()
		{
			return Date.ToString("dd MMMM, yyyy");
		}

		public string GetRequestStyle()
		{
			return Date.ToString("yyyyMMdd");
		}
	}
}
