/*
 * Sends one fixed analytics tag per tab bar tap through IUseCases, plus one tag for leaving the
 * builder.
 */
using Domain;

namespace Presentation
{
	public class TabBarPresenter
	{
        private readonly IUseCases useCases;

        public TabBarPresenter(IUseCases useCases)
        {
            this.useCases = useCases;
        }

		public void LogTabBarEventHome()
		{
		    useCases.AnalyticsLogEvent("home_home");
		}

		public void LogTabBarEventScanner()
		{
		    // This tag differs from HomePresenter's "home_ticketscanbutton", so scanner taps from
		    // the tab and from the button are counted separately.
		    useCases.AnalyticsLogEvent("home_ticketscanner");
		}

		public void LogTabBarEventResults()
		{
		    useCases.AnalyticsLogEvent("home_winningnumbers");
		}

        public void LogTabBarEventStoreLocator()
		{
		    useCases.AnalyticsLogEvent("home_storelocator");
		}

        public void LogTabBarEventBuilder()
		{
		    // Likewise, this tag differs from "home_builderbutton".
		    useCases.AnalyticsLogEvent("home_builder");
		}

        public void LogTabBarEventMenu()
        {
            useCases.AnalyticsLogEvent("home_menu");
        }

        public void LogExitBuilderEvent()
        {
            useCases.AnalyticsLogEvent("builder_exitmenu");
        }
    }
}
