/*
 * Checks that OnboardingPresenter shows onboarding only while the terms are unaccepted, that
 * acceptance survives a restart on the same DeviceStorage, and that constructing the presenter
 * counts app opens for the store review request.
 */
using System.Threading.Tasks;
using Plugin.StoreReview;
using Presentation;
using Xunit;

namespace Tests
{
    public class OnboardingTests
    {
        class OnboardingView : IOnboardingView
        {
            /// <summary>
            /// Counts calls from every presenter sharing this view, so a single number covers all
            /// three starts.
            /// </summary>
            public int Shown;
            public void ShowOnboarding() => Shown++;
        }

        [Fact]
        public async Task OnboardingShowsUntilTheTermsAreAcceptedAndAcceptanceOutlivesARestart()
        {
            using var app = await TestApp.StartAsync();
            var view = new OnboardingView();
            var terms = new TermsAndConditionsPresenter(app.UseCases);

            new OnboardingPresenter(app.UseCases, view).ShowOnboarding();
            Assert.False(terms.IsTermsAndConditionsAccepted());
            terms.UpdateTermsAndConditionsAccepted(true);
            new OnboardingPresenter(app.UseCases, view).ShowOnboarding();
            // Passing the first app's storage simulates a second start on the same device.
            using var again = await TestApp.StartAsync(app.Device.DeviceStorage);
            new OnboardingPresenter(again.UseCases, view).ShowOnboarding();

            Assert.Equal(1, view.Shown);
            Assert.True(new TermsAndConditionsPresenter(again.UseCases).IsTermsAndConditionsAccepted());
        }

        [Fact]
        public async Task OnlyTheFifthAppOpenAsksForAReview()
        {
            using var app = await TestApp.StartAsync();
            var reviews = (RecordingStoreReview)CrossStoreReview.Current;
            // Index 0 stays unused so that counts[open] lines up with opens 1 to 6.
            var counts = new int[7];

            for (var open = 1; open <= 6; open++)
            {
                // The recording store review is process-wide, so each open is measured as a
                // difference rather than an absolute count.
                var before = reviews.RequestCount;
                // Only the constructor runs here and ShowOnboarding is never called, so the review
                // request is tied to construction.
                new OnboardingPresenter(app.UseCases, new OnboardingView());
                counts[open] = reviews.RequestCount - before;
            }

            Assert.Equal(new[] { 0, 0, 0, 0, 0, 1, 0 }, counts);
        }
    }
}
