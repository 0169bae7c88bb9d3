using Domain;

namespace Presentation
{
    public class TermsAndConditionsPresenter
    {
        private IOnboardingUseCase UseCases;

        public TermsAndConditionsPresenter(IUseCases useCases)
        {
            UseCases = useCases.OnboardingUseCase;
        }

        public void UpdateTermsAndConditionsAccepted(bool accepted)
        {
            UseCases.UpdateTermsAndConditionsAccepted(accepted);
        }

        /// <summary>
        /// Acceptance is read as the inverse of whether onboarding should still show, so both share
        /// one stored state.
        /// </summary>
        public bool IsTermsAndConditionsAccepted()
        {
            return !UseCases.ShouldShowOnboarding();
        }

    }
}
