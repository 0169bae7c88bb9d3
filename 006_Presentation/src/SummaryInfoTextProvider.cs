/*
 * Chooses the extra information text shown on a ticket summary for a game. LottoMax and WesternMax
 * share one message and Lotto649 has its own. Every other game, including Western649, gets an
 * empty string rather than null.
 */
using Domain;

namespace Presentation
{
    public class SummaryInfoTextProvider : ISummaryInfoTextProvider
    {
        private const string lmaxInfo = "You will receive 2 Quick Pick selections per board on your ticket after the code is scanned and ticket prints.";
        private const string l649Info = "The Guaranteed Prize Draw Number will be generated after the code is scanned and ticket prints.";

        public string ObtainInfoText(Game game)
        {
            switch (game)
            {
                case Game.LottoMax:
                case Game.WesternMax:
                    return lmaxInfo;
                case Game.Lotto649:
                    return l649Info;
                default:
                    return string.Empty;
            }
        }
    }
}
