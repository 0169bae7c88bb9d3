/*
 * Converts a list of games into home screen view models, keeping their order.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Presentation
{
	public class HomePresenterAdapter
    {
        private IGameConverter gameConverter;

        public HomePresenterAdapter()
        {
            this.gameConverter = new GameConverter();            
        }
        
        public List<HomeGameViewModel> Convert(List<Game> games)
        {
            // A game that GameConverter has no display name for throws and stops the whole list.
            return games.Select(ConvertGameToGameViewModel).ToList();
        }

        private HomeGameViewModel ConvertGameToGameViewModel(Game game)
        {
            var gameId = gameConverter.ConvertToGameId(game);
            // For example, LottoMax gives GameName "Lotto Max" and LogoName "home_lmax".
            return new HomeGameViewModel()
			{
                GameName   = gameConverter.ConvertToDisplayName(game),
                LogoName  = "home_" + gameId,
            };
        }
    }
}
