/*
 * Exercises EnvironmentPresenter against apps started by TestApp, whose saved environment is LOCAL
 * on an in-process StubServer. The tests list the known environments, switch to one served by a
 * second StubServer and check what is written to device storage, build the mock environment from a
 * host address, and check that a refused client-id request leaves storage untouched. Each switch
 * goes through SetEnvironmentAsync or SetMockEnvironmentAsync, and the tests expect it to obtain a
 * ClientId from the target server before saving.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BackendServer;
using Domain;
using Newtonsoft.Json.Linq;
using Presentation;
using Xunit;

namespace Tests
{
    public class EnvironmentTests
    {
        [Fact]
        public async Task EnvironmentsListTheCurrentOneAndChangeToAnotherWithANewClientId()
        {
            using var app = await TestApp.StartAsync();
            // A second StubServer on its own free port; TEST is pointed at it below so that the
            // switch talks to a server other than the one the app started on.
            using var other = new StubServer(TestApp.FreePort());
            other.Start();
            var presenter = new EnvironmentPresenter(app.UseCases);
            // Captured before the switch so that the final assertion can show the ClientId
            // changed.
            var startClientId = presenter.GetCurrentEnvironment().ClientId;

            var environments = presenter.GetEnvironments();
            Assert.Equal(new[] { "PROD", "PRE-PROD", "STAGE", "TEST", "LOCAL" }, environments.Select(e => e.Name));
            // LOCAL, last in the list, is the environment TestApp saved at start, and the test
            // expects it to carry a ClientId already.
            Assert.False(string.IsNullOrEmpty(environments.Last().ClientId));

            // TEST as listed, but served by a second stand-in so that nothing leaves this machine.
            var test = environments.Single(e => e.Name == "TEST");
            test.BaseUri = other.BaseUri;
            await presenter.SetEnvironmentAsync(test);

            var current = presenter.GetCurrentEnvironment();
            // The saved environment is a JSON string, and reading it back checks the persisted
            // copy rather than the presenter's current value.
            var saved = JObject.Parse(app.Device.DeviceStorage.GetSavedEnvironment());
            Assert.Equal("TEST", (string)saved["Name"]);
            Assert.Equal(other.BaseUri, (string)saved["BaseUri"]);
            Assert.Equal(current.ClientId, (string)saved["ClientId"]);
            Assert.False(string.IsNullOrEmpty(current.ClientId));
            Assert.NotEqual(startClientId, current.ClientId);
        }

        [Fact]
        public async Task AnIosDeviceListsTheEnvironmentsWithItsOwnApiKeys()
        {
            using var app = await TestApp.StartAsync(deviceType: DeviceType.Ios);

            var environments = new EnvironmentPresenter(app.UseCases).GetEnvironments();

            // Only the first four entries are compared, and their API keys follow the Ios device
            // type passed to StartAsync rather than the Android default.
            Assert.Equal(new[] { "PROD_IOS_API_KEY", "STAGE_IOS_API_KEY", "STAGE_IOS_API_KEY", "TEST_IOS_API_KEY" }, environments.Take(4).Select(e => e.ApiKey));
        }

        [Fact]
        public async Task MockEnvironmentReachesTheStandInOnPort8892()
        {
            using var app = await TestApp.StartAsync();
            // The mock environment needs this exact port and path; with test parallelization
            // disabled for the assembly, no other test runs while this one holds port 8892.
            using var mock = new StubServer(8892, "/thirdpartymockserver/data/");
            mock.Start();
            var presenter = new EnvironmentPresenter(app.UseCases);

            await presenter.SetMockEnvironmentAsync("127.0.0.1");

            Assert.Equal("http://127.0.0.1:8892/thirdpartymockserver/data/", presenter.GetCurrentEnvironment().BaseUri);
            Assert.False(string.IsNullOrEmpty(presenter.GetCurrentEnvironment().ClientId));
            Assert.Equal("MOCK", (string)JObject.Parse(app.Device.DeviceStorage.GetSavedEnvironment())["Name"]);
            // Loading the menu after the switch shows that requests now reach the mock server and
            // that it answers the menu call.
            var menu = new MenuPresenter(new CallRecordingView(), app.UseCases);
            await menu.LoadMenuItemsAsync();
            Assert.NotEmpty(menu.GetMenuItems());
        }

        [Fact]
        public async Task RefusedClientIdLeavesTheSavedEnvironmentAsItWas()
        {
            using var app = await TestApp.StartAsync();
            var presenter = new EnvironmentPresenter(app.UseCases);
            var savedBefore = app.Device.DeviceStorage.GetSavedEnvironment();
            var unknown = presenter.GetCurrentEnvironment();
            unknown.Name = "OTHER";
            unknown.ApiKey = "UNKNOWN_API_KEY";
            // With a null ClientId and an API key the server does not know, the test expects the
            // client-id request to fail with HttpRequestException.
            unknown.ClientId = null;

            await Assert.ThrowsAsync<HttpRequestException>(() => presenter.SetEnvironmentAsync(unknown));

            // The saved JSON must be exactly as before, so nothing may be written to storage when
            // the request fails.
            Assert.Equal(savedBefore, app.Device.DeviceStorage.GetSavedEnvironment());
        }
    }
}
