/*
 * Holds the jackpot formatting shared by subclasses, which each supply their own sub-draw text.
 * PokerLotto is the only game given its own amount and date format.
 */
using System.Linq;
using Domain;
using System.Globalization;

namespace Presentation
{
    public abstract class JackpotPresenterAdapter
    {
        protected abstract string GetSubDrawText(Jackpot jackpot);

        protected string GetAmount(Jackpot jackpot)
        {
            if (jackpot.Game == Game.PokerLotto)
            {
                return RemoveCurrencyAndDecimals(jackpot.Amount);
            }
            return jackpot.Amount;
        }

        protected string RemoveCurrencyAndDecimals(string amount)
        {
            // For example, "$1,234.56" becomes "1,234.56" after the skip, and the result is
            // "1,234". Taking stops at the first character that is neither a digit nor a comma,
            // and an empty string gives an empty result.
            var rawAmount = amount.Skip(1).ToList(); // remove the first one as it's always a '$'
            var charList = rawAmount.TakeWhile(c => char.IsDigit(c) || c == ',').ToList();
            return new string(charList.ToArray());
        }

        protected string GetDate(Jackpot jackpot)
        {
            if (jackpot.Game == Game.PokerLotto)
            {
                // PokerLotto shows the time of day in the en-CA culture with a fixed " CT" suffix.
                // Other games show the weekday and full date in the current culture.
                return jackpot.Date.ToString("MMM dd, yyyy hh:mm:sstt", new CultureInfo("en-CA")) + " CT";
            }
            return jackpot.Date.ToString("dddd, MMMM dd, yyyy");
        }

        protected string GetAdditionalText(Jackpot jackpot)
        {
	        if (jackpot.SubDraws > 0 && jackpot.Game == Game.LottoMax) 
				return "*exact match only";
            return "";
        }

        protected bool GetIsSubDrawEstimated(Jackpot jackpot)
        {
            return jackpot.Game == Game.LottoMax && jackpot.SubDraws > 0;
        }
        
    }
}
