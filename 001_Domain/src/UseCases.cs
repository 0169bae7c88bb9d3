/*
 * Builds the domain layer. The constructor creates every use case from one repository and shares a
 * single RuntimeStorage between the menu and winning numbers use cases. The class also forwards
 * environment, ticket inquiry and notification calls to the repository. It wraps analytics tags in
 * events whose category is "action". It requests a store review when the open-app or
 * winning-ticket rating counts reach their thresholds.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain.Features;
using Plugin.StoreReview.Abstractions;

namespace Domain
{
    public class UseCases : IUseCases
    {
        /// <summary>
        /// Category set on every analytics event built here.
        /// </summary>
        private const string actionString = "action";
        /// <summary>
        /// Thresholds are compared by exact equality: a winning-ticket review is requested at a
        /// count of 1, and an open-app review at a count of 5.
        /// </summary>
        private const int triggersForWinningTicketReviewPrompt = 1;
        private const int triggersForOpenAppReviewPrompt = 5;

        private readonly IRepository repository;
        private readonly IStoreReview storeReviewer;

        public IMenuUseCase MenuUseCase { get; }

        public IJackpotUseCase JackpotUseCase { get; }

        public IWinningNumbersUseCase WinningNumbersUseCase { get; }

        public IStoreLocatorUseCase StoreLocatorUseCase { get; }

        public IOnboardingUseCase OnboardingUseCase { get; }

        public IPreferencesUseCase PreferencesUseCase { get; }

        public IPromotionsUseCase PromotionsUseCase { get; }

        public ITicketBuilderUseCase TicketBuilderUseCase { get; }
        public IWidgetsUseCase WidgetsUseCase { get; }

        public IFeatureTogglesUseCase FeatureTogglesUseCase { get; }

        public UseCases(IRepository repository, IFeatureDecisions features, IStoreReview storeReviewer)
        {
            // A single instance is handed to both the menu and winning numbers use cases, so they
            // read and write the same object.
            var appsRuntimeStorage = new RuntimeStorage();

            this.MenuUseCase = new MenuUseCase(appsRuntimeStorage, repository);
            this.JackpotUseCase = new JackpotUseCase(repository);
            this.WinningNumbersUseCase = new WinningNumbersUseCase(repository, new DateGenerator(), new DrawDaysOfWeekProvider(), appsRuntimeStorage);
            this.StoreLocatorUseCase = new StoreLocatorUseCase(repository);
            this.OnboardingUseCase = new OnboardingUseCase(repository);
            this.PreferencesUseCase = new PreferencesUseCase(repository);
            // No time provider is passed, so promotions use DefaultTimeProvider.
            this.PromotionsUseCase = new PromotionsUseCase(repository);
            // It gets the same feature decisions as FeatureTogglesUseCase below, so saved-pack
            // filtering and the exposed toggle read one source.
            this.TicketBuilderUseCase = new TicketBuilderUseCase(repository, features, storeReviewer);
            this.WidgetsUseCase = new WidgetsUseCase(repository);

            this.FeatureTogglesUseCase = new Features.FeatureTogglesUseCase(features);
            this.repository = repository;
            this.storeReviewer = storeReviewer;
        }

        public Task ChangeEnvironmentAsync(AppEnvironment environment)
        {
            return repository.ChangeEnvironmentAsync(environment);
        }

        public AppEnvironment GetCurrentEnvironment()
        {
            return repository.GetCurrentEnvironment();
        }

        public List<AppEnvironment> GetEnvironments()
        {
            return repository.GetEnvironments();
        }

        public Task<TicketInquiry> GetTicketInquiryAsync(string controlNumber)
        {
            return repository.GetTicketInquiryAsync(controlNumber);
        }

        public void FetchTicketCheckerServiceNotifications()
        {
            repository.FetchTicketCheckerServiceNotifications();
        }

        public void FetchTicketBuilderServiceNotifications()
        {
            repository.FetchTicketBuilderServiceNotifications();
        }

        public void AnalyticsLogEvent(string tag)
        {
            // Only action and category are set here, and the overload below adds parameters.
            var evt = new AnalyticsEvent
            {
                Action = tag,
                Category = actionString
            };

            // The repository receives the event with its label left at the default of null.
            repository.AnalyticsLogEvent(evt);
        }

        public void AnalyticsLogEvent(string tag, Dictionary<string, object> parameters)
        {
            var evt = new AnalyticsEvent
            {
                Action = tag,
                Category = actionString
            };

            // Stores the caller's dictionary reference, so a null argument leaves Params null and
            // later changes by the caller show through.
            evt.Params = parameters;

            repository.AnalyticsLogEvent(evt);
        }

        public void TriggerWinningTicketReviewEvent()
        {
            TriggerReviewEvent("Winning ticket", triggersForWinningTicketReviewPrompt);
        }

        public void TriggerOpenAppReviewEvent()
        {
            TriggerReviewEvent("App opened", triggersForOpenAppReviewPrompt);
        }

        /// <summary>
        /// Logs the named event, then requests a review only if its count equals the threshold
        /// exactly, so counts above it do not prompt.
        /// </summary>
        private void TriggerReviewEvent(string eventName, int triggersForReviewPrompt)
        {
            repository.LogRatingEvent(eventName);
            if(repository.GetRatingEventTriggerAmount(eventName) == triggersForReviewPrompt)
            {
                // The task from RequestReview is not awaited, so this method returns before the
                // request finishes.
                storeReviewer.RequestReview(IsTestMode());
            }
        }

        /// <summary>
        /// Always returns false, so reviews are requested outside test mode.
        /// </summary>
        private static bool IsTestMode()
        {
            return false;
        }
    }
}
