/*
 * Async jackpot view model lookup, either by app widget id or by Game.
 */
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public interface IWidgetJackpotPresenter
    {
        Task<JackpotViewModel> GetJackpotViewModelAsync(int appWidgetId);

        Task<JackpotViewModel> GetJackpotViewModelAsync(Game game);
    }
}
