/*
 * Formats an update time as the abbreviated weekday and 24-hour time in the current culture.
 */
using System;

namespace Presentation
{
	public class JackpotUpdatedTimeFormatter
    {
		public string FormatForWidgetLastUpdated (DateTime updatedDate)
        {
            return updatedDate.ToString("ddd, HH:mm");
        }
    }
}
