/*
 * Saves push preferences through PushPreferencesPresenter and reads them back from the StubServer
 * with a "getPreferences" call keyed by the push token stored on the device. It also checks that
 * fetching notifications delivers a device message, and that a missing token reports the generic
 * error.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Presentation;
using Xunit;

namespace Tests
{
    public class PushPreferencesTests
    {
        /// <summary>
        /// Both tests build the presenter with the same pair of jackpot threshold providers.
        /// </summary>
        static PushPreferencesPresenter Presenter(TestApp app, CallRecordingView view) =>
            new PushPreferencesPresenter(view, app.UseCases, new LmaxJackpotThresholdProvider(), new Six49JackpotThresholdProvider());

        /// <summary>What the stand-in server holds for a push token (asked the way the push library asks).</summary>
        static async Task<JObject> StoredPreferences(TestApp app, string pushToken)
        {
            using var client = new HttpClient();
            // The request body is method "getPreferences" with params.pushToken, posted to BaseUri
            // + "mas"; the answer's "preferences" object is returned.
            var body = new JObject { ["method"] = "getPreferences", ["params"] = new JObject { ["pushToken"] = pushToken } };
            var response = await client.PostAsync(app.Server.BaseUri + "mas", new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
            return (JObject)JObject.Parse(await response.Content.ReadAsStringAsync())["preferences"];
        }

        [Fact]
        public async Task PreferencesReachTheServerUnderTheSavedPushToken()
        {
            using var app = await TestApp.StartAsync();
            // The token must be saved first, because the second test shows that an update without
            // one is refused.
            app.Device.DeviceStorage["pushToken"] = "device-token-1";
            var view = new CallRecordingView();
            var presenter = Presenter(app, view);

            await presenter.SetPreferencesAsync(new PushPreferencesViewModel
            {
                PushEnabled = true, OffersOn = true, LmaxJackpotOn = true, LmaxJackpotThreshold = 1, Six49JackpotOn = false, Six49JackpotThreshold = 2
            });
            var stored = await StoredPreferences(app, "device-token-1");
            Assert.Equal("true", (string)stored["pushEnabled"]);
            Assert.Equal("true", (string)stored["marketingPrefs"]);
            // pushEnabled and marketingPrefs are stored as strings while the per-game flags are
            // JSON booleans, so the asserts cast them differently.
            Assert.True((bool)stored["LottoMaxEnabled"]);
            // A threshold of 1 reaches the server as the string "30000000"; with Lotto649 switched
            // off, its threshold key is absent.
            Assert.Equal("30000000", (string)stored["LottoMax"]);
            Assert.False((bool)stored["Lotto649Enabled"]);
            Assert.Null(stored["Lotto649"]);

            await presenter.SetPushDisabledAsync();
            stored = await StoredPreferences(app, "device-token-1");
            Assert.Equal("false", (string)stored["pushEnabled"]);
            // Disabling push changes only pushEnabled, and the LottoMax threshold stays as saved.
            Assert.Equal("30000000", (string)stored["LottoMax"]);
            // Neither call touched the view, so there were no spinner or error calls.
            Assert.Empty(view.Calls);

            presenter.FetchPreferencesServiceNotifications();
            // The fetch is not awaited, so the test polls up to 100 times at 50 ms, about five
            // seconds, for a message to arrive.
            for (var i = 0; i < 100 && app.Device.Messages.Count == 0; i++) { await Task.Delay(50); }
            Assert.Equal("Jackpot alerts", Assert.Single(app.Device.Messages).Title);
        }

        [Fact]
        public async Task RefusedUpdateWithoutPushTokenShowsTheGenericError()
        {
            using var app = await TestApp.StartAsync();
            var view = new CallRecordingView();

            // No pushToken was saved, so the update is refused and only the generic error is
            // shown.
            await Presenter(app, view).SetPushDisabledAsync();

            Assert.Equal(new[] { "generic error" }, view.Calls);
        }
    }
}
