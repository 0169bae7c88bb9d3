/*
 * Reads and records terms and conditions acceptance through the onboarding use case.
 */
using Domain;

namespace Presentation
{
    public class TermsAndConditionsPresenter
    {
        private IOnboardingUseCase onboardingUseCase;

        public TermsAndConditionsPresenter(IUseCases useCases)
        {
            onboardingUseCase = useCases.OnboardingUseCase;
        }

        public void UpdateTermsAndConditionsAccepted(bool accepted)
        {
            onboardingUseCase.UpdateTermsAndConditionsAccepted(accepted);
        }

        public bool IsTermsAndConditionsAccepted()
        {
            // Acceptance is reported whenever the use case says onboarding need not be shown.
            return !onboardingUseCase.ShouldShowOnboarding();
        }

    }
}
