using Domain;

namespace Presentation
{
    public class OnboardingPresenter
    {
        private readonly IOnboardingView onboardingView;
        private IOnboardingUseCase UseCase;

        public OnboardingPresenter(IUseCases useCase, IOnboardingView onboardingView)
        {
            UseCase = useCase.OnboardingUseCase;
            // The app-review event fires whenever this presenter is constructed, even if
            // onboarding is not shown.
            useCase.TriggerOpenAppReviewEvent();
            this.onboardingView = onboardingView;
        }

        public void ShowOnboarding()
        {
            if (UseCase.ShouldShowOnboarding())
            {
                onboardingView.ShowOnboarding();
            }
        }
    }
}
