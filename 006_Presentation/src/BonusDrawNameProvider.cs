/*
 * Maps a game to the title and caption shown above its bonus draws; the presenter adapter always
 * builds its BonusDraw sections with this provider. Games without a bonus draw get an empty
 * string.
 */
namespace Presentation
{
	public class BonusDrawNameProvider : ISubDrawNameProvider
	{
		public string GetSubDrawName(Domain.Game game)
		{
			switch (game)
			{
				case Domain.Game.MaxMillions:
					return "Maxmillions";
				case Domain.Game.LottoMax:
					return "$1 Million Prizes";
				// Differs from SubDrawNameProvider only in this game's title and caption.
				case Domain.Game.GuaranteedPrizeDraw:
					return "10 Bonus Draws";
				case Domain.Game.DailyGrand:
					return "Bonus Draws";
				default:
					return "";
			}
		}

		public string GetSubDrawCaption(Domain.Game game)
		{
			switch (game)
			{
				case Domain.Game.MaxMillions:
					return "$1 Million Prizes - Exact Match Only - Win or Share";
				case Domain.Game.LottoMax:
					return "Exact Match Only - Win or Share";
				case Domain.Game.DailyGrand:
					return "Exact Match Only";
				case Domain.Game.GuaranteedPrizeDraw:
					return "Win or Share - Exact Match Only";
				default:
					return "";
			}
		}
	}
}
