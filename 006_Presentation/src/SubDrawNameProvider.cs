/*
 * Supplies the default sub-draw title and caption per game, used when the presenter adapter is
 * built without its own provider. Unlisted games get empty strings.
 */
using Domain;

namespace Presentation {
    public class SubDrawNameProvider : ISubDrawNameProvider {

		public string GetSubDrawName(Domain.Game game) {
			switch (game)
			{
				case Domain.Game.MaxMillions:
					return "Maxmillions";
				case Domain.Game.LottoMax:
					return "$1 Million Prizes";
				case Domain.Game.GuaranteedPrizeDraw:
					return "Guaranteed Prize Draw";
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
				// DailyGrand and GuaranteedPrizeDraw share this caption through the stacked case
				// labels.
				case Domain.Game.DailyGrand:
				case Domain.Game.GuaranteedPrizeDraw:
					return "Exact Match Only";
				default:
					return "";
			}
		}
	}
}
