/*
 * Decides whether onboarding should show and records terms acceptance.
 */
namespace Domain
{
    public interface IOnboardingUseCase
    {
        bool ShouldShowOnboarding();

        void UpdateTermsAndConditionsAccepted(bool accepted);
    }
}
