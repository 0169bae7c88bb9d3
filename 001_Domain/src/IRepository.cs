/*
 * Central data access point. It exposes the per-feature repositories and the next draw break date
 * provider. It also handles ticket inquiries, service notification fetches, environment setup and
 * switching, analytics logging and rating event counts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Data;

namespace Domain
{
    public interface IRepository
    {
        IMenuRepository MenuRepository { get; }

        IJackpotRepository JackpotRepository { get; }

        IWinningNumbersRepository WinningNumbersRepository { get; }

        IStoreLocatorRepository StoreLocatorRepository { get; }

        IOnboardingRepository OnboardingRepository { get; }

        IPreferencesRepository PreferencesRepository { get; }

        IPromotionsRepository PromotionsRepository { get; }

        ITicketBuilderRepository TicketBuilderRepository { get; }

        IWidgetRepository WidgetRepository { get; }

        INextDrawBreakDateProvider NextDrawBreakDateProvider { get; }
        Task<TicketInquiry> GetTicketInquiryAsync(string controlNumber);

        void FetchTicketCheckerServiceNotifications();
        void FetchTicketBuilderServiceNotifications();

        /// <summary>
        /// Restores the previously saved environment asynchronously. The use cases shown do not
        /// call this method.
        /// </summary>
        Task SetupSavedEnvironmentAsync();

        List<AppEnvironment> GetEnvironments();

        AppEnvironment GetCurrentEnvironment();

        Task ChangeEnvironmentAsync(AppEnvironment environment);

        void AnalyticsLogEvent(AnalyticsEvent type, string label = null);

        /// <summary>
        /// Use cases call this first, then compare GetRatingEventTriggerAmount for the same name
        /// with a fixed threshold to decide on a store review prompt.
        /// </summary>
        void LogRatingEvent(string eventName);
        int GetRatingEventTriggerAmount(string eventName);
    }
}
