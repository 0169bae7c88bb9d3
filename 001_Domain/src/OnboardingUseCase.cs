/*
 * Decides whether onboarding is shown from the repository's terms-accepted flag, and passes
 * updates to that flag straight through.
 */
using Data;

namespace Domain
{
    public class OnboardingUseCase : IOnboardingUseCase
    {
        private readonly IOnboardingRepository repository;
        
        public OnboardingUseCase(IRepository repository)
        {
            this.repository = repository.OnboardingRepository;
        }
        
        public bool ShouldShowOnboarding()
        {
            // Onboarding is shown exactly when the repository reports the terms as not accepted.
            return !repository.IsTermsAndConditionsAccepted();
        }
        
        public void UpdateTermsAndConditionsAccepted(bool accepted)
        {
            repository.UpdateTermsAndConditionsAccepted(accepted);
        }
    }
}
