/*
 * Supplies the home screen's game list and sends its tap events to analytics through IUseCases.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class HomePresenter
    {
        private IUseCases useCases;
        private HomePresenterAdapter adapter;

        public HomePresenter(IUseCases useCases)
        {
            this.useCases = useCases;
            this.adapter = new HomePresenterAdapter();
        }

        public List<HomeGameViewModel> GetAvailableGames()
        {
            // Only games that the winning numbers use case reports as available are shown.
            var games = this.useCases.WinningNumbersUseCase.GetWinningNumbersAvailableGames();
            return adapter.Convert(games);
        }

	    public void LogCarouselGameTap(Game tappedGame)
	    {
		    // The tag is the lowercased enum name, so Game.LottoMax gives "home_lottomax".
		    string attributionTag = "home_" + tappedGame.ToString().ToLower();
			useCases.AnalyticsLogEvent(attributionTag);
	    }

		public void LogCarouselGameTap(string gameName)
	    {
		    // Only slashes are removed, with no lowercasing, so "Lotto 6/49" gives "home_Lotto
		    // 649".
		    useCases.AnalyticsLogEvent("home_" + gameName.Replace("/",""));
	    }

	    public void LogScanButtonTap()
	    {
		    useCases.AnalyticsLogEvent("home_ticketscanbutton");
	    }

        public void LogBuilderButtonTap()
        {
            useCases.AnalyticsLogEvent("home_builderbutton");
        }

	    public void LogTrackingDenied()
	    {
		    useCases.AnalyticsLogEvent("tracking_denied");
	    }
	}
}
