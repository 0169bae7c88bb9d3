/*
 * Single entry point to the data layer: the constructor builds each sub-repository from the shared
 * network and storage. The other methods forward ticket checking, environment switching, analytics
 * and rating events to their collaborators. Environment changes go to the network first and are
 * then saved to storage in the network's serialised form. Rating counts live in a
 * RatingEventStorage that reads its saved state once, when the repository is created.
 */
using Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Data
{
    public class Repository : IRepository
    {
        private readonly INetwork network;
        private readonly IPersistentStorage storage;
        private readonly IAnalytics analytics;
        private readonly ITicketCheckerRepositoryAdapter ticketCheckerAdapter;
        private readonly IEnvironmentRepositoryAdapter environmentAdapter;
        private readonly RatingEventStorage ratingEventStorage;

        public IMenuRepository MenuRepository { get; }
        public IJackpotRepository JackpotRepository { get; }
        public IWinningNumbersRepository WinningNumbersRepository { get; }
        public IStoreLocatorRepository StoreLocatorRepository { get; }
        public IOnboardingRepository OnboardingRepository { get; }
        public IPreferencesRepository PreferencesRepository { get; }
        public IPromotionsRepository PromotionsRepository { get; }
        public ITicketBuilderRepository TicketBuilderRepository { get; }
        public IWidgetRepository WidgetRepository { get; }
        public INextDrawBreakDateProvider NextDrawBreakDateProvider { get; }

        /// <summary>
        /// ticketCheckerAdapter is optional; when it is null, a TicketCheckerRepositoryAdapter with
        /// a TicketCheckerGameConverter is used.
        /// </summary>
        public Repository(INetwork network, IPersistentStorage storage, IAnalytics analytics, ITicketCheckerRepositoryAdapter ticketCheckerAdapter = null)
        {
            MenuRepository = new MenuRepository(network, storage);
            JackpotRepository = new JackpotRepository(network, null);
            // A single DateReceivedProvider instance is shared by the winning-numbers and
            // store-locator adapters.
            var dateReceivedProvider = new DateReceivedProvider();
            WinningNumbersRepository = new WinningNumbersRepository(network, new WinningNumbersRepositoryAdapter(new WinningNumbersGameConverter(), dateReceivedProvider));
            StoreLocatorRepository = new StoreLocatorRepository(network, new StoreLocatorRepositoryAdapter(dateReceivedProvider));
            this.network = network;
            this.storage = storage;
            this.analytics = analytics;
            this.ticketCheckerAdapter = ticketCheckerAdapter ?? new TicketCheckerRepositoryAdapter(new TicketCheckerGameConverter());
            environmentAdapter = new EnvironmentRepositoryAdapter();
            OnboardingRepository = new OnboardingRepository(storage);
            PromotionsRepository = new PromotionsRepository(network, storage, null);
            PreferencesRepository = new PreferencesRepository(network, storage);
            // Ticket building gets a fresh LottoPackProvider, which supplies the four fixed packs.
            TicketBuilderRepository = new TicketBuilderRepository(storage, new LottoPackProvider());
            WidgetRepository = new WidgetRepository(storage);
            NextDrawBreakDateProvider = new NextDrawBreakDateProvider();
            // Reads and parses the saved rating events during construction, so building a
            // Repository touches storage.
            ratingEventStorage = new RatingEventStorage(storage);
        }

        public async Task SetupSavedEnvironmentAsync()
        {
            // Storage is written only after the network accepts the environment; if
            // SetEnvironmentAsync throws, the saved value stays as it was. Saving the network's
            // serialised environment back keeps storage in the network's format.
            await network.SetEnvironmentAsync(storage.GetSavedEnvironment());
            storage.UpdateEnvironment(network.GetSerializedEnvironment());
        }

        public async Task<TicketInquiry> GetTicketInquiryAsync(string controlNumber)
        {
            var response = await network.GetTicketInquiryAsync(controlNumber);
            // The ticket checker adapter turns the raw network response into a domain
            // TicketInquiry.
            return ticketCheckerAdapter.Convert(response);
        }

        public void FetchTicketCheckerServiceNotifications()
        {
            network.FetchTicketCheckerServiceNotifications();
        }

        public List<AppEnvironment> GetEnvironments()
        {
            // Each network environment is converted to an AppEnvironment, keeping the network's
            // order.
            return network.GetEnvironments().Select(environmentAdapter.Convert).ToList();
        }

        public AppEnvironment GetCurrentEnvironment()
        {
            return environmentAdapter.Convert(network.GetCurrentEnvironment());
        }

        public async Task ChangeEnvironmentAsync(AppEnvironment environment)
        {
            // Converts back to the network's form before applying, then saves the result as
            // SetupSavedEnvironmentAsync does.
            await network.SetEnvironmentAsync(environmentAdapter.Convert(environment));
            storage.UpdateEnvironment(network.GetSerializedEnvironment());
        }

        public void AnalyticsLogEvent(AnalyticsEvent type, string label = null)
        {
            analytics.LogEvent(type, label);
        }

        public void LogRatingEvent(string eventName)
        {
            // Also persists the updated counts at once.
            ratingEventStorage.IncrementRatingEvent(eventName);
        }

        public int GetRatingEventTriggerAmount(string eventName)
        {
            return ratingEventStorage.GetRatingEventAmount(eventName);
        }

        public void FetchTicketBuilderServiceNotifications()
        {
            network.FetchTicketBuilderServiceNotifications();
        }
    }
}
