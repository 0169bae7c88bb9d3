/*
 * Converts a jackpot into the widget's view model. It reuses the base adapter's amount, date,
 * additional-text and estimate helpers and overrides only the sub-draw text. Logo and background
 * names are "logo_" and "banner_" followed by the game id from a GameIdConverter that each
 * instance creates for itself.
 */
using Domain;

namespace Presentation
{
    public class WidgetJackpotPresenterAdapter : JackpotPresenterAdapter, IJackpotsPresenterAdapter
    {
        private IGameIdConverter gameConverter = new GameIdConverter();

        public JackpotViewModel Convert(Jackpot jackpot)
        {
            return new JackpotViewModel()
            {
                Game = jackpot.Game,
                Amount = GetAmount(jackpot),
                LogoName = "logo_" + gameConverter.ConvertToGameId(jackpot.Game),
                BackgroundName = "banner_" + gameConverter.ConvertToGameId(jackpot.Game),
                Date = GetDate(jackpot),
                SubDrawText = GetSubDrawText(jackpot),
                AdditionalText = GetAdditionalText(jackpot),
                IsSubDrawTextEstimated = GetIsSubDrawEstimated(jackpot)
            };
        }

        /// <summary>
        /// Sub-draw text appears only for LottoMax and Lotto649 with at least one sub-draw. PokerLotto
        /// always shows "Jackpot", and every other game shows empty text.
        /// </summary>
        protected override string GetSubDrawText(Jackpot jackpot)
        {
            // For example, a LottoMax jackpot with 2 sub-draws gives "+2 MAXMILLIONS", while a
            // Lotto649 jackpot with 0 sub-draws skips this block and gets empty text.
            if (jackpot.SubDraws > 0)
            {
                switch (jackpot.Game)
                {
                    case Game.LottoMax:
                        return string.Format("+{0} MAXMILLIONS", jackpot.SubDraws);
                    case Game.Lotto649:
                        return string.Format("+{0} Guaranteed $1 Million", jackpot.SubDraws);
                }
            }

            if (jackpot.Game == Game.PokerLotto)
            {
                return "Jackpot";
            }

            return "";
        }
    }
}
