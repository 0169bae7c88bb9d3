/*
 * Decides whether the onboarding screen is shown, using the onboarding use case.
 */
using Domain;

namespace Presentation
{
    public class OnboardingPresenter
    {
        private readonly IOnboardingView onboardingView;
        private IOnboardingUseCase onboardingUseCase;

        public OnboardingPresenter(IUseCases useCases, IOnboardingView onboardingView)
        {
            onboardingUseCase = useCases.OnboardingUseCase;
            // Fires the app review trigger each time this presenter is constructed, before any
            // onboarding check.
            useCases.TriggerOpenAppReviewEvent();
            this.onboardingView = onboardingView;
        }

        public void ShowOnboarding()
        {
            if (onboardingUseCase.ShouldShowOnboarding())
            {
                onboardingView.ShowOnboarding();
            }
        }
    }
}
