/*
 * Turns a domain Jackpot into the JackpotViewModel shown on the home screen. It reuses the amount,
 * date and note helpers of JackpotPresenterAdapter and adds home-specific sub-draw text.
 */
using Domain;

namespace Presentation
{
    public class HomeJackpotsPresenterAdapter : JackpotPresenterAdapter, IJackpotsPresenterAdapter
    {
		private IGameIdConverter gameConverter = new GameIdConverter();

        public JackpotViewModel Convert(Jackpot jackpot)
        {
            // Image names come from the game id, so LottoMax gives "logo_lmax" and "banner_lmax".
            // A game without an id throws.
            return new JackpotViewModel
            {
                Game = jackpot.Game,
                Amount = GetAmount(jackpot),
                LogoName = "logo_" + gameConverter.ConvertToGameId(jackpot.Game),
                BackgroundName = "banner_" + gameConverter.ConvertToGameId(jackpot.Game),
                Date = GetDate(jackpot),
                SubDrawText = GetSubDrawText(jackpot),
                AdditionalText = GetAdditionalText(jackpot),
                IsSubDrawTextEstimated = GetIsSubDrawEstimated(jackpot),
            };
        }

        protected override string GetSubDrawText(Jackpot jackpot)
        {
	        // LottoMax with 3 sub-draws gives "Plus 3 MAXMILLIONS*", and the asterisk pairs with
	        // the "*exact match only" note. Lotto649 with 2 gives "2 x $1 Million Guaranteed
	        // Prize".
	        if (jackpot.SubDraws > 0)
	        {
		        switch (jackpot.Game)
		        {
		            case Game.LottoMax:
			            return string.Format("Plus {0} MAXMILLIONS*", jackpot.SubDraws);
                    case Game.Lotto649:
		                return string.Format("{0} x $1 Million Guaranteed Prize", jackpot.SubDraws);
		        }
	        }

	        // Any other case, including zero sub-draws on other games, falls through to an empty
	        // string.
	        if (jackpot.Game == Game.PokerLotto)
	        {
	            return "Jackpot";
	        }
	        
            return "";
        }
    }
}
