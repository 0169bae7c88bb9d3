/*
 * Builds the per-game ticket-builder view models and the presenter for the purchase start screen.
 * GameTicketFactory creates each game's model, fills header, selection and number-selector assets
 * from names built on the game id, and sets its board selection and number selector.
 * PurchaseMainSelectionPresenter uses the factory to pair a main game with its Western variant for
 * board selection, and passes resets, notification fetches, toggle checks and analytics on to the
 * use cases.
 */
using System;
using Domain;

namespace Presentation
{
    public class GameTicketFactory : IGameTicketFactory
    {
        /// <summary>
        /// Turns a game into the id every asset name here is built from.
        /// </summary>
        private readonly IGameIdConverter gameIdConverter;

        public GameTicketFactory()
        {
            gameIdConverter = new GameIdConverter();
        }

        /// <summary>
        /// Lotto 649 uses the shared 649 setup unchanged.
        /// </summary>
        public Lotto649 CreateLotto649()
        {
            var lotto649ViewModel = new Lotto649();
            Initialize649BaseViewModel(lotto649ViewModel);
            return lotto649ViewModel;
        }

        /// <summary>
        /// The shared setup runs first; the BoardSelection set after it replaces the one the setup
        /// made, so swapping the steps would lose it.
        /// </summary>
        public Western649 CreateWestern649()
        {
            var western649ViewModel = new Western649();
            Initialize649BaseViewModel(western649ViewModel);

            western649ViewModel.SelectionGame.BoardSelection = new BoardSelection(1, 6);
            return western649ViewModel;
        }

        public LottoMax CreateLottoMax()
        {
            var lottoMaxViewModel = new LottoMax();
            InitializeMaxBaseViewModel(lottoMaxViewModel);
            return lottoMaxViewModel;
        }

        /// <summary>
        /// As with Western 649, the override must follow the shared Max setup.
        /// </summary>
        public WesternMax CreateWesternMax()
        {
            var westernMaxViewModel = new WesternMax();
            InitializeMaxBaseViewModel(westernMaxViewModel);
            westernMaxViewModel.SelectionGame.BoardSelection = new BoardSelection(2, 5);
            return westernMaxViewModel;
        }

        /// <summary>
        /// Set up without the shared helpers, with orange plus and minus images.
        /// </summary>
        public DailyGrand CreateDailyGrand()
        {
            var dailyGrandViewModel = new DailyGrand();

            dailyGrandViewModel.HeaderAssets = GetHeaderAssets(dailyGrandViewModel.Game);

            dailyGrandViewModel.SelectionGame =
                new SelectionGame(new BoardSelection(3, 4), GetSelectionGameAssets(dailyGrandViewModel, "orange"));

            dailyGrandViewModel.NumberSelection =
                new NumberSelection(new NumberSelector(49, 5), GetNumberSelectorAssets(dailyGrandViewModel.Game));

            return dailyGrandViewModel;
        }


        /// <summary>
        /// Uses a wager board selection and a variable number selector, and passes no plus/minus
        /// colour.
        /// </summary>
        public Keno CreateKeno()
        {
            var kenoViewModel = new Keno();

            kenoViewModel.HeaderAssets = GetHeaderAssets(kenoViewModel.Game);
            kenoViewModel.SelectionGame =
                new SelectionGame(new WagerBoardSelection(1), GetSelectionGameAssets(kenoViewModel, ""));

            kenoViewModel.NumberSelection =
                new NumberSelection(new VariableNumberSelector(80), GetNumberSelectorAssets(kenoViewModel.Game));
            return kenoViewModel;
        }

        /// <summary>
        /// Pick games share one setup, then get their own NumberSelector; the setup builds
        /// NumberSelection with a null selector, so the assignment must come after it.
        /// </summary>
        public Pick2 CreatePick2()
        {
            var pick2ViewModel = new Pick2();
            InitializePickBaseGameViewModel(pick2ViewModel);
            pick2ViewModel.NumberSelection.NumberSelector = new NumberSelector(10, 2);
            pick2ViewModel.SelectionGame =
                new SelectionGame(new BoardSelection(2, 1), GetSelectionGameAssets(pick2ViewModel, "blue"));
            return pick2ViewModel;
        }

        /// <summary>
        /// Same pattern as Pick2, but with a wager board selection.
        /// </summary>
        public Pick3 CreatePick3()
        {
            var pick3ViewModel = new Pick3();
            InitializePickBaseGameViewModel(pick3ViewModel);
            pick3ViewModel.NumberSelection.NumberSelector = new NumberSelector(10, 3);
            pick3ViewModel.SelectionGame =
                new SelectionGame(new WagerBoardSelection(1), GetSelectionGameAssets(pick3ViewModel, "blue"));
            return pick3ViewModel;
        }

        /// <summary>
        /// Same pattern again, back to a plain BoardSelection.
        /// </summary>
        public Pick4 CreatePick4()
        {
            var pick4ViewModel = new Pick4();
            InitializePickBaseGameViewModel(pick4ViewModel);
            pick4ViewModel.NumberSelection.NumberSelector = new NumberSelector(10, 4);
            pick4ViewModel.SelectionGame =
                new SelectionGame(new BoardSelection(1, 1), GetSelectionGameAssets(pick4ViewModel, "blue"));
            return pick4ViewModel;
        }

        /// <summary>
        /// Header and number-selector assets come from Pick2 for every pick game; only the header
        /// logo is then swapped for the game's own.
        /// </summary>
        private void InitializePickBaseGameViewModel(TicketBuilderGameViewModel viewModel)
        {
            viewModel.HeaderAssets = GetHeaderAssets(Domain.Game.Pick2);
            viewModel.HeaderAssets.HeaderLogo = GetHeaderLogoAsset(viewModel.Game);

            viewModel.NumberSelection =
                new NumberSelection(null, GetNumberSelectorAssets(Domain.Game.Pick2));
        }

        private string GetHeaderLogoAsset(Domain.Game game)
        {
            string gameId = gameIdConverter.ConvertToGameId(game);
            // For a game id g this gives ticketbuilder_header_logo_g.
            return "ticketbuilder_header_logo_" + gameId;
        }


        /// <summary>
        /// Covers nine games, each through its own Create method; any other value throws.
        /// </summary>
        public TicketBuilderGameViewModel CreateViewModelFor(Domain.Game game)
        {
            switch (game)
            {
                case Domain.Game.LottoMax:
                    return CreateLottoMax();
                case Domain.Game.WesternMax:
                    return CreateWesternMax();
                case Domain.Game.Lotto649:
                    return CreateLotto649();
                case Domain.Game.Western649:
                    return CreateWestern649();
                case Domain.Game.DailyGrand:
                    return CreateDailyGrand();
                case Domain.Game.Pick2:
                    return CreatePick2();
                case Domain.Game.Pick3:
                    return CreatePick3();
                case Domain.Game.Pick4:
                    return CreatePick4();
                case Domain.Game.Keno:
                    return CreateKeno();
                default:
                    throw new Exception($"Could not CreateViewModelFor game: {game}");
            }
        }


        /// <summary>
        /// Shared by Lotto Max and Western Max, with green plus and minus images.
        /// </summary>
        private void InitializeMaxBaseViewModel(TicketBuilderGameViewModel viewModel)
        {
            viewModel.HeaderAssets = GetHeaderAssets(viewModel.Game);

            viewModel.SelectionGame =
                new SelectionGame(new BoardSelection(5, 5), GetSelectionGameAssets(viewModel, "green"));

            viewModel.NumberSelection = new NumberSelection(new NumberSelector(50, 7),
                GetNumberSelectorAssets(viewModel.Game));
        }

        /// <summary>
        /// Shared by Lotto 649 and Western 649, with blue plus and minus images.
        /// </summary>
        private void Initialize649BaseViewModel(TicketBuilderGameViewModel viewModel)
        {
            viewModel.HeaderAssets = GetHeaderAssets(viewModel.Game);

            viewModel.SelectionGame =
                new SelectionGame(new BoardSelection(3, 6), GetSelectionGameAssets(viewModel, "blue"));

            viewModel.NumberSelection = new NumberSelection(new NumberSelector(49, 6),
                GetNumberSelectorAssets(viewModel.Game));
        }

        /// <summary>
        /// Three asset names from one id; the header logo goes through GetHeaderLogoAsset, the same
        /// naming the pick games use when they swap their logo.
        /// </summary>
        private IHeaderAssets GetHeaderAssets(Domain.Game game)
        {
            var headerAssets = new HeaderAssets();

            var gameId = gameIdConverter.ConvertToGameId(game);
            headerAssets.HeaderBackground = "ticketbuilder_header_background_" + gameId;
            headerAssets.ToolbarBackground = "header_background_" + gameId;
            headerAssets.HeaderLogo = GetHeaderLogoAsset(game);

            return headerAssets;
        }

        private ISelectionGameAssets GetSelectionGameAssets(TicketBuilderGameViewModel viewModel,
            string plusMinusColour)
        {
            // For id g and colour c: builder_g_logo_selected, builder_g_logo_deselected, plus_c
            // and minus_c, with deselected text in the model's brand colour.
            var selectionGameAssets = new SelectionGameAssets();
            var gameId = gameIdConverter.ConvertToGameId(viewModel.Game);
            selectionGameAssets.Logo = "builder_" + gameId + "_logo_selected";
            selectionGameAssets.LogoDeselected = "builder_" + gameId + "_logo_deselected";
            selectionGameAssets.DeselectedTextColour = viewModel.BrandColour;
            selectionGameAssets.PlusImage = "plus_" + plusMinusColour;
            selectionGameAssets.MinusImage = "minus_" + plusMinusColour;
            return selectionGameAssets;
        }

        private INumberSelectorAssets GetNumberSelectorAssets(Domain.Game game)
        {
            var numberSelectorAssets = new NumberSelectorAssets();
            var gameId = gameIdConverter.ConvertToGameId(game);
            // Ball and selected-numbers backgrounds, both suffixed with the game id.
            numberSelectorAssets.BallBackground = "ticketbuilder_number_ball_" + gameId;
            numberSelectorAssets.SelectedNumbersBackground = "ticketbuilder_selected_numbers_background_" + gameId;

            return numberSelectorAssets;
        }
    }


    /// <summary>
    /// Screen presenter; its factory is created in the constructor, so it cannot be passed in.
    /// </summary>
    public class PurchaseMainSelectionPresenter : IPurchaseMainSelectionPresenter
    {
        private readonly IUseCases useCases;
        private readonly IGameTicketFactory gameTicketFactory;

        public PurchaseMainSelectionPresenter(IUseCases useCases)
        {
            this.useCases = useCases;
            gameTicketFactory = new GameTicketFactory();
        }

        /// <summary>
        /// Pairs Lotto Max with Western Max; each call builds new models.
        /// </summary>
        public BoardSelectionGameViewModel GetLottoMaxBoardSelectionViewModel()
        {
            return new BoardSelectionGameViewModel(gameTicketFactory.CreateLottoMax(),
                    gameTicketFactory.CreateWesternMax());
        }


        public BoardSelectionGameViewModel GetLotto649BoardSelectionViewModel()
        {
            return new BoardSelectionGameViewModel(gameTicketFactory.CreateLotto649(), gameTicketFactory.CreateWestern649());
        }

        public BoardSelectionGameViewModel GetDailyGrandBoardSelectionViewModel()
        {
            // Daily Grand has no second game, so null is passed.
            return new BoardSelectionGameViewModel(gameTicketFactory.CreateDailyGrand(), null);
        }


        public BoardSelectionGameViewModel GetKenoBoardSelectionViewModel()
        {
            return new BoardSelectionGameViewModel(gameTicketFactory.CreateKeno(), null);
        }

        /// <summary>
        /// Covers Lotto Max, Lotto 649 and Daily Grand with the same pairs as the getters above;
        /// Keno and every other game return null.
        /// </summary>
        public BoardSelectionGameViewModel GetViewModelForGame(Domain.Game game)
        {
            switch (game)
            {
                case Domain.Game.LottoMax:
                    return new BoardSelectionGameViewModel(gameTicketFactory.CreateLottoMax(),
                        gameTicketFactory.CreateWesternMax());
                case Domain.Game.Lotto649:
                    return new BoardSelectionGameViewModel(gameTicketFactory.CreateLotto649(),
                        gameTicketFactory.CreateWestern649());
                case Domain.Game.DailyGrand:
                    return new BoardSelectionGameViewModel(gameTicketFactory.CreateDailyGrand(), null);
                default:
                    return null;
            }
        }

        public void ResetTicketModel()
        {
            useCases.TicketBuilderUseCase.ResetTicket();
        }

        public void LogGameSelection(Domain.Game game)
        {
            string gameName = game.ToString();
            // Game.LottoMax gives builder_lottomax.
            string eventId = "builder_" + gameName.ToLower();
            useCases.AnalyticsLogEvent(eventId);
        }

        public void LogSavedNumbersSelection()
        {
            var eventId = "builder_favourites";
            useCases.AnalyticsLogEvent(eventId);
        }

        public void FetchTicketBuilderServiceNotifications()
        {
            useCases.FetchTicketBuilderServiceNotifications();
        }

        public bool LottoPacksAreEnabled()
        {
            // The answer comes straight from the feature toggles use case.
            return useCases.FeatureTogglesUseCase.AreLottoPacksEnabled();
        }
    }
}
