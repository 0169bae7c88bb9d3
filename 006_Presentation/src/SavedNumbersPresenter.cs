/*
 * Loads the user's saved tickets and lotto packs, sorts them by name, converts them to view models
 * and hands a filtered list to the saved-numbers view. It remembers the last filter applied, so
 * deleting an entry reloads the list under that same filter. It also builds the list of filter
 * choices, adding the lotto pack choice only when the feature toggle allows it, and sends fixed
 * analytics event names. SavedNumberViewModelFactory picks a row view model by saved ticket type,
 * and SavedTicketComparer supplies the name order.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Presentation
{
    public class SavedNumbersPresenter : ISavedNumbersPresenter
    {
        private readonly ISavedNumbersView view;
        private readonly IUseCases useCases;
        private readonly ITicketBuilderUseCase builderUseCases;
        private readonly SavedNumbersAdapter adapter;
        /// <summary>
        /// Starts as Game.NoGame, meaning no filter, and is replaced after each display, so the
        /// delete methods refresh with the filter last shown.
        /// </summary>
        private Game currentFilteredGame = Game.NoGame;

        public SavedNumbersPresenter(ISavedNumbersView view, IUseCases useCases)
        {
            this.view = view;
            this.useCases = useCases;
            builderUseCases = useCases.TicketBuilderUseCase;
            adapter = new SavedNumbersAdapter();
        }

        /// <summary>
        /// Game.NoGame shows every saved entry; Game.LottoPack shows only packs; any other game
        /// shows only standard tickets in that game's family.
        /// </summary>
        public void FetchSavedTickets(Game game = Game.NoGame)
        {
            var savedTickets = builderUseCases.GetSavedTickets();
            // Sorting happens before conversion and filtering, so every filtered list keeps the
            // name order.
            savedTickets.Sort(new SavedTicketComparer());
            var viewModels = adapter.Convert(savedTickets);
            // The LottoPack test must come before the general branch, because FilterByGame keeps
            // only standard tickets and would drop every pack.
            if (game == Game.LottoPack)
            {
                viewModels = FilterByLottoPacks(viewModels);
            }
            else if (game != Game.NoGame)
            {
                viewModels = FilterByGame(game, viewModels);
            }
            view.DisplaySavedNumbers(viewModels);
            // Recorded after the view is updated, so later deletes reload using this filter.
            currentFilteredGame = game;
        }

        private List<ISavedNumberViewModel> FilterByLottoPacks(List<ISavedNumberViewModel> viewModels)
        {
            return viewModels.Where(v => v is SavedLottoPackViewModel).ToList();
        }

        private List<ISavedNumberViewModel> FilterByGame(Game game, List<ISavedNumberViewModel> viewModels)
        {
            // Packs are dropped here because only SavedNumberViewModel carries a Ticket whose Game
            // can be tested.
            var filteredViewModels = viewModels.Where(v => v is SavedNumberViewModel).Cast<SavedNumberViewModel>().ToList();
            filteredViewModels = FilterSavedNumberViewModel(game, filteredViewModels);
            return filteredViewModels.Cast<ISavedNumberViewModel>().ToList();
        }

        private List<SavedNumberViewModel> FilterSavedNumberViewModel(Game game, List<SavedNumberViewModel> viewModels)
        {
            // FetchSavedTickets never passes NoGame here; if it is passed, the guard returns the
            // list unchanged.
            if (game == Game.NoGame)
                return viewModels;

            switch (game)
            {
                // LottoMax and WesternMax form one family, so choosing either one shows tickets of
                // both.
                case Game.LottoMax:
                case Game.WesternMax:
                    return viewModels.Where(v => v.Ticket.Game == Game.LottoMax || v.Ticket.Game == Game.WesternMax).ToList();
                case Game.Lotto649:
                case Game.Western649:
                    return viewModels.Where(v => v.Ticket.Game == Game.Lotto649 || v.Ticket.Game == Game.Western649).ToList();
                // Pick works only as a filter group: it matches saved Pick2, Pick3 and Pick4
                // tickets.
                case Game.Pick:
                    return viewModels.Where(v => v.Ticket.Game == Game.Pick2 || v.Ticket.Game == Game.Pick3 || v.Ticket.Game == Game.Pick4).ToList();
                default:
                    // Any other game, such as Keno, matches only tickets of exactly that game.
                    return viewModels.Where(v => v.Ticket.Game == game).ToList();
            }
        }

        /// <summary>
        /// Removes the entry by name, then reloads with the current filter so the view no longer
        /// shows it.
        /// </summary>
        public void DeleteSavedTicket(string name)
        {
            builderUseCases.RemoveSavedTicket(name);
            FetchSavedTickets(currentFilteredGame);
        }

        /// <summary>
        /// Same as DeleteSavedTicket, but the lotto pack is removed through a separate use case
        /// call.
        /// </summary>
        public void DeleteSavedPackTicket(string name)
        {
            builderUseCases.RemoveSavedPackTicket(name);
            FetchSavedTickets(currentFilteredGame);
        }

        /// <summary>
        /// Sends a fixed analytics event name; the four Log methods differ only in the name they
        /// send.
        /// </summary>
        public void LogViewQR()
        {
            useCases.AnalyticsLogEvent("savednumbers_viewqr");
        }

        public void LogViewSummary()
        {
            useCases.AnalyticsLogEvent("savednumbers_viewselection");
        }

        public void LogInitiateDelete()
        {
            useCases.AnalyticsLogEvent("savednumbers_delete");
        }

        public void LogConfirmDelete()
        {
            useCases.AnalyticsLogEvent("savednumbers_delete_confirm");
        }

        /// <summary>
        /// NoGame comes first as the unfiltered choice; LottoPack is appended last, and only when
        /// the toggle is on.
        /// </summary>
        public List<SavedNumbersGameViewModel> GetAvailableSavedNumbersGames()
        {
            var games = new List<Game> {
                Game.NoGame, Game.LottoMax, Game.Lotto649, Game.DailyGrand, Game.Keno, Game.Pick
            };
            if (useCases.FeatureTogglesUseCase.AreLottoPacksEnabled())
            {
                games.Add(Game.LottoPack);
            }
            return adapter.Convert(games);
        }
    }

    /// <summary>
    /// Row data for a standard saved ticket; TotalCost is already formatted text, and Ticket is
    /// kept so the filters can read its Game.
    /// </summary>
    public class SavedNumberViewModel : ISavedNumberViewModel
    {
        public string Name { get; set; }
        public string Logo { get; set; }
        public string BackgroundColour { get; set; }
        public string TotalCost { get; set; }
        public Ticket Ticket { get; set; }
    }

    /// <summary>
    /// Builds the row view model for one saved entry, either a standard ticket or a lotto pack, and
    /// takes colours and logos from game view models.
    /// </summary>
    public class SavedNumberViewModelFactory
    {
        private const string lottoPackColour = "#203D50";
        private const string lottoPackLogo = "ticketbuilder_header_logo_lotto_pack";
        private readonly IGameTicketFactory gameTicketFactory;
        private readonly IGameConverter gameConverter;

        public SavedNumberViewModelFactory()
        {
            gameTicketFactory = new GameTicketFactory();
            gameConverter = new GameConverter();
        }

        /// <summary>
        /// Chooses by runtime type; any other ISavedTicket implementation yields null.
        /// </summary>
        public ISavedNumberViewModel GetViewModel(ISavedTicket ticket)
        {
            switch (ticket)
            {
                case SavedTicket savedTicket:
                    return GetModelForStandardTicket(savedTicket);
                case SavedLottoPackTicket savedLottoPackTicket:
                    return GetModelForLottoPack(savedLottoPackTicket);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The background colour is the game view model's brand colour. A PlayBothTicket gets a
        /// logo name made of "saved_numbers_ticket_" followed by the game id. Every other ticket
        /// reuses the game's header logo.
        /// </summary>
        private ISavedNumberViewModel GetModelForStandardTicket(SavedTicket ticket)
        {
            return new SavedNumberViewModel
            {
                Name = ticket.Name,
                TotalCost = DollarCurrencyFormatter.FormatWithCents(ticket.Ticket.CalculateTotalCost()),
                BackgroundColour = gameTicketFactory.CreateViewModelFor(ticket.Ticket.Game).BrandColour,
                Logo = ticket.Ticket is PlayBothTicket
                    ? $"saved_numbers_ticket_{gameConverter.ConvertToGameId(ticket.Ticket.Game)}"
                    : gameTicketFactory.CreateViewModelFor(ticket.Ticket.Game).HeaderAssets.HeaderLogo,
                Ticket = ticket.Ticket
            };
        }

        /// <summary>
        /// Packs have no per-game colour, so a fixed colour and logo are used; the pack's Cost is
        /// cast to decimal for the shared formatter.
        /// </summary>
        private ISavedNumberViewModel GetModelForLottoPack(SavedLottoPackTicket lottoPackTicket)
        {
            return new SavedLottoPackViewModel
            {
                Name = lottoPackTicket.Name,
                TotalCost = DollarCurrencyFormatter.FormatWithCents((decimal)lottoPackTicket.LottoPack.Cost),
                BackgroundColour = lottoPackColour,
                Logo = lottoPackLogo,
                LottoPack = lottoPackTicket.LottoPack
            };
        }
    }

    /// <summary>
    /// Orders entries by Name with string.CompareTo, a culture-sensitive comparison, so packs and
    /// tickets are interleaved alphabetically.
    /// </summary>
    public class SavedTicketComparer : Comparer<ISavedTicket>
    {
        public override int Compare(ISavedTicket x, ISavedTicket y)
        {
            return x.Name.CompareTo(y.Name);
        }
    }
}
