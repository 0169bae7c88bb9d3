/*
 * Stores and reads whether the terms and conditions were accepted.
 */
namespace Domain
{
    public interface IOnboardingRepository
    {
        void UpdateTermsAndConditionsAccepted(bool value);
        bool IsTermsAndConditionsAccepted();
    }
}
