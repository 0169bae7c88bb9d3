/*
 * Exposes the terms-and-conditions acceptance flag by passing reads and writes straight to
 * persistent storage; it keeps no copy, so every read goes to storage.
 */
using Domain;

namespace Data
{
    public class OnboardingRepository : IOnboardingRepository
    {
        private readonly IPersistentStorage persistentStorage;

        public OnboardingRepository(IPersistentStorage persistentStorage)
        {
            this.persistentStorage = persistentStorage;
        }

        public bool IsTermsAndConditionsAccepted()
        {
            return persistentStorage.IsTermsAndConditionsAccepted();
        }

        public void UpdateTermsAndConditionsAccepted(bool value)
        {
            persistentStorage.UpdateTermsAndConditionsAccepted(value);
        }
    }
}
