/*
 * Checks MenuPresenter's side-menu loading against the StubServer's CMS data, both online and
 * offline, and uses CallRecordingView to capture the spinner and error calls in the order the
 * presenter makes them. CmsPresenter's URL building is checked against the CmsUri that TestApp
 * saves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Presentation;
using Xunit;

namespace Tests
{
    /// <summary>A view that records what the presenter asked it to show.</summary>
    public class CallRecordingView : IBaseView
    {
        /// <summary>
        /// Entries are appended in call order, so tests can assert an exact sequence such as
        /// spinner on, error, spinner off.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();
        public void ShowGenericErrorScreen() => Calls.Add("generic error");
        public void ShowConnectionError() => Calls.Add("connection error");
        public void ShowSpinner() => Calls.Add("spinner on");
        public void HideSpinner() => Calls.Add("spinner off");
    }

    public class MenuTests
    {
        [Fact]
        public async Task SideMenuGivesTheCmsItemsInOrderTheAppVersionAndCmsUrls()
        {
            using var app = await TestApp.StartAsync();
            // Written straight into device storage, where GetAppVersion is expected to find it.
            app.Device.DeviceStorage["appVersion"] = "2.3.1";
            var view = new CallRecordingView();
            var presenter = new MenuPresenter(view, app.UseCases);

            await presenter.LoadMenuItemsAsync();
            var items = presenter.GetMenuItems();

            Assert.Equal(new[] { "results", "stores", "howtoplay", "faq" }, items.Select(i => i.Id));
            var results = Assert.IsType<NativeMenuItemViewModel>(items[0]);
            Assert.Equal("Results", results.Title);
            Assert.Equal(new[] { "Winning Numbers:app://winning-numbers", "Win Tracker:app://win-tracker" }, results.Links.Select(l => l.Title + ":" + l.Url));
            Assert.Equal("app://store-locator", Assert.Single(Assert.IsType<NativeMenuItemViewModel>(items[1]).Links).Url);
            Assert.Equal("/how-to-play", Assert.IsType<WebMenuItemViewModel>(items[2]).Url);
            Assert.Equal("ic_faq", items[3].IconId);
            Assert.Equal("2.3.1", presenter.GetAppVersion());
            // TestApp saves CmsUri as BaseUri + "cms", so "/faq" becomes BaseUri + "cms/faq" with
            // a single slash between.
            Assert.Equal(app.Server.BaseUri + "cms/faq", new CmsPresenter(app.UseCases).GetCmsUrl("/faq"));
            // A successful load touches the view only to show and then hide the spinner.
            Assert.Equal(new[] { "spinner on", "spinner off" }, view.Calls);
        }

        [Fact]
        public async Task OfflineMenuLoadShowsTheConnectionErrorAndHidesTheSpinner()
        {
            using var app = await TestApp.StartAsync();
            app.Device.Connected = false;
            var view = new CallRecordingView();
            var presenter = new MenuPresenter(view, app.UseCases);

            await presenter.LoadMenuItemsAsync();

            // The spinner is hidden even though the load fails, and the connection error comes
            // between the two spinner calls.
            Assert.Equal(new[] { "spinner on", "connection error", "spinner off" }, view.Calls);
            Assert.False(presenter.AreMenuItemsLoaded());
        }
    }
}
