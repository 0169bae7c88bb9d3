/*
 * Declares one entry point that exposes each feature use case as a property. It also covers
 * environment switching, ticket inquiry by control number, notification fetches, analytics logging
 * and review triggers. Two small enums sit alongside it, one for inquiry outcomes and one for
 * message actions.
 */
using System.Collections.Generic;
using Domain.Features;
using System.Threading.Tasks;

namespace Domain
{
    public interface IUseCases
    {
        IPromotionsUseCase PromotionsUseCase { get; }
        IMenuUseCase MenuUseCase { get; }
        IJackpotUseCase JackpotUseCase { get; }
        IWidgetsUseCase WidgetsUseCase { get; }
        IWinningNumbersUseCase WinningNumbersUseCase { get; }
        IStoreLocatorUseCase StoreLocatorUseCase { get; }
        IOnboardingUseCase OnboardingUseCase { get; }
        IPreferencesUseCase PreferencesUseCase { get; }
        ITicketBuilderUseCase TicketBuilderUseCase { get; }
        IFeatureTogglesUseCase FeatureTogglesUseCase { get; }

        List<AppEnvironment> GetEnvironments();
        AppEnvironment GetCurrentEnvironment();
        /// <summary>
        /// Returns a Task, so callers should await it before relying on the new environment.
        /// </summary>
        Task ChangeEnvironmentAsync(AppEnvironment environment);
        Task<TicketInquiry> GetTicketInquiryAsync(string controlNumber);
        void FetchTicketCheckerServiceNotifications();
        void FetchTicketBuilderServiceNotifications();
        void AnalyticsLogEvent(string tag);
        /// <summary>
        /// This overload attaches key-value parameters to the tag, and the values are typed as
        /// object.
        /// </summary>
        void AnalyticsLogEvent(string tag, Dictionary<string, object> parameters);
        void TriggerWinningTicketReviewEvent();
        void TriggerOpenAppReviewEvent();
    }

    public enum InquiryStatus
    {
        Win,
        Other,
        NonWin,
    }

    public enum MessageActionType
    {
        Exit,
        Cancel,
        Link,
    }
}
