/*
 * Loads jackpots through the jackpot use case, converts them with the injected adapter and pushes
 * them to IJackpotsView. Errors go through the inherited TryAsync. The two handler overrides keep
 * the base error display and also put an error message in the last-updated label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using System.Globalization;

namespace Presentation
{
	public class JackpotsPresenter : ErrorHandlingPresenter
	{
	    private readonly IJackpotsView jackpotsView;
		private readonly IJackpotsPresenterAdapter adapter;
	    private readonly IJackpotUseCase JackpotUseCase;

        private const string DateFormat = "MMMM dd, yyyy";
        private const string JackpotUpdatedErrorText = "Unable to update next Jackpot information.";

	    public JackpotsPresenter(IJackpotsView jackpotsView, IUseCases useCases, IJackpotsPresenterAdapter jackpotsPresenterAdapter) : 
	        base(jackpotsView)
	    {
	        JackpotUseCase = useCases.JackpotUseCase;
            this.jackpotsView = jackpotsView;
			this.adapter = jackpotsPresenterAdapter;
	    }

	    public async Task GetJackpotsAsync()
		{
	        await TryAsync(async () =>
	        {
	            var jackpots = await JackpotUseCase.GetJackpotsAsync();
	            var models = jackpots.Select(adapter.Convert).ToList();

	            // The last-updated label is set before the list is shown. A null
	            // LastUpdatedDateTime shows the error text instead of a date.
	            jackpotsView.DisplayLastUpdatedTime(GetFormattedLastUpdatedTime(JackpotUseCase.LastUpdatedDateTime));
	            jackpotsView.DisplayJackpots(models);
	        });
	    }

	    public async Task<List<JackpotViewModel>> GetJackpotViewModelsAsync()
	    {
	        // Unlike GetJackpotsAsync, nothing is caught here, so fetch or conversion failures
	        // reach the caller.
	        var jackpots = await JackpotUseCase.GetJackpotsAsync();
	        return jackpots.Select(j => adapter.Convert(j)).ToList();
	    }

        public override void GenericErrorHandling(Exception e)
        {
            base.GenericErrorHandling(e);
            jackpotsView.DisplayLastUpdatedTime(JackpotUpdatedErrorText);
        }

        public override void NoInternetConnectionHandling(Exception e)
        {
            base.NoInternetConnectionHandling(e);
            jackpotsView.DisplayLastUpdatedTime(JackpotUpdatedErrorText);
        }

        private string GetFormattedLastUpdatedTime(DateTime? date)
        {
            if (date == null)
                return JackpotUpdatedErrorText;

            // DefaultThreadCurrentCulture may be null, and a null provider makes ToString use the
            // current culture.
            return ((DateTime)date).ToString(DateFormat, CultureInfo.DefaultThreadCurrentCulture);
        }
	}
}
