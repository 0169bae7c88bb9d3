/*
 * Holds one jackpot's display values, filled by the jackpot adapters, plus a static helper for the
 * widget's last-updated stamp.
 */
using Domain;
using System;

namespace Presentation
{
    public class JackpotViewModel
    {
		private static readonly JackpotUpdatedTimeFormatter UpdatedTimeFormatter = new JackpotUpdatedTimeFormatter();

        public Game Game { get; set; }
        public string LogoName { get; set; }
        public string BackgroundName { get; set; }
        public string Date { get; set; }
        public string Amount { get; set; }
        public string SubDrawText { get; set; }
        public string AdditionalText { get; set; }
        public bool IsSubDrawTextEstimated { get; set; }

		/// <summary>
		/// Uses the local clock at call time, through one formatter shared by all instances.
		/// </summary>
		public static string GetLastUpdatedWidgetDateTime()
        {
			return UpdatedTimeFormatter.FormatForWidgetLastUpdated(DateTime.Now);
        }
    }
}
