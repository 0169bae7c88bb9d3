/*
 * Converts lotto packs between domain and view-model form in both directions. Toward the view
 * model, each game gets a full ticket-builder view model from the factory plus a selected-logo
 * name; going back, only each game's id and quick-pick count are kept.
 */
using System.Collections.Generic;
using Domain;
using GameList = System.Collections.Generic.List<Domain.LottoPackGame>;

namespace Presentation
{
    public class LottoPackSelectionAdapter
    {
        private readonly IGameTicketFactory gameTicketFactory = new GameTicketFactory();

        public LottoPackViewModel Convert(LottoPack domainPack)
        {
            return new LottoPackViewModel
            {
                Name = domainPack.Name,
                Cost = domainPack.Cost,
                Description = domainPack.Description,
                ExtraAmount = domainPack.ExtraAmount,
                Games = ConvertGames(domainPack.Games)
            };
        }

        /// <summary>
        /// Keeps the domain order of games; a game the factory has no case for makes
        /// CreateViewModelFor throw.
        /// </summary>
        private List<LottoPackGameViewModel> ConvertGames(GameList domainGames)
        {
            var gameViewModels = new List<LottoPackGameViewModel>();
            foreach (var domainGame in domainGames)
            {
                var viewModelForGame = gameTicketFactory.CreateViewModelFor(domainGame.Game);
                var selectionGameLogo = GetLogoForGame(domainGame.Game);
                gameViewModels.Add(new LottoPackGameViewModel(viewModelForGame, domainGame.QuickPickPerTicket,
                    selectionGameLogo));
            }

            return gameViewModels;
        }

        /// <summary>
        /// Logos are named only for the five games listed; Keno and the Pick games fall to the
        /// default.
        /// </summary>
        private string GetLogoForGame(Game game)
        {
            switch (game)
            {
                case Game.LottoMax:
                    return "builder_lmax_logo_selected";
                case Game.WesternMax:
                    return "builder_wmax_logo_selected";
                case Game.Lotto649:
                    return "builder_six49_logo_selected";
                case Game.Western649:
                    return "builder_w649_logo_selected";
                case Game.DailyGrand:
                    return "logo_dgrd";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Logos and the other view-model details are dropped, so a round trip rebuilds them from
        /// the game id.
        /// </summary>
        public LottoPack Convert(LottoPackViewModel packViewModel)
        {
            var lottoPack = new LottoPack
            {
                Name = packViewModel.Name,
                Description = packViewModel.Description,
                Cost = packViewModel.Cost,
                ExtraAmount = packViewModel.ExtraAmount,
                Games = new GameList()
            };

            foreach (var gameViewModel in packViewModel.Games)
            {
                // The inner Game is the enum held by the game's ticket-builder view model.
                var domainGame = new LottoPackGame(gameViewModel.Game.Game, gameViewModel.QuickPickPerTicket);
                lottoPack.Games.Add(domainGame);
            }

            return lottoPack;
        }
    }
}
