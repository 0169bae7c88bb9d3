/*
 * View that can show the onboarding flow.
 */
namespace Presentation
{
    public interface IOnboardingView
    {
        void ShowOnboarding();
    }
}
