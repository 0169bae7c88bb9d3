/*
 * Stands in for a phone platform in a console host. ConsoleDevice supplies the core's device
 * services, and DeviceStorage keeps key-value strings that the core saves and reads through named
 * getters and setters. Analytics events and action messages are printed through Print and also
 * appended to lists, so a caller can check afterwards what the core reported. The JSON file is
 * read once, in the constructor, and the whole dictionary is rewritten on every assignment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Domain;
using dotNetmSecurity;
using Newtonsoft.Json;
using XamarinmCloudGateway.ActionMessage;

namespace ConsoleHost
{
    /// <summary>
    /// The host's device: storage in memory or in a JSON file, analytics events and gateway messages
    /// printed (and kept, so a caller can read them back), the app state signed as the gateway expects.
    /// </summary>
    public class ConsoleDevice : BaseDevice, IAnalytics
    {
        public DeviceStorage DeviceStorage { get; }
        /// <summary>
        /// IsInternetConnected reports this flag, so setting it to false makes the core see the
        /// device as offline.
        /// </summary>
        public bool Connected { get; set; } = true;
        /// <summary>
        /// Replacing Print redirects or silences output, and the Events and Messages lists are
        /// still filled.
        /// </summary>
        public Action<string> Print { get; set; } = Console.WriteLine;
        public List<(AnalyticsEvent Event, string Label)> Events { get; } = new List<(AnalyticsEvent, string)>();
        public List<ActionMessage> Messages { get; } = new List<ActionMessage>();

        public ConsoleDevice(DeviceStorage storage, DeviceType deviceType = DeviceType.Android)
            : base(new AppInfo { Name = "console-host", Version = "1.0.0", Build = "1" })
        {
            DeviceStorage = storage;
            DeviceType = deviceType;
        }

        public override IPersistentStorage Storage => DeviceStorage;
        public override DeviceType DeviceType { get; }
        public override IAnalytics Analytics => this;
        /// <summary>
        /// Built anew on each read, from the machine name and the OS version string.
        /// </summary>
        public override DeviceInfo DeviceInfo => new DeviceInfo { Name = Environment.MachineName, Os = "console", OsVersion = Environment.OSVersion.VersionString };
        public override bool IsInternetConnected => Connected;
        /// <summary>
        /// The current AppState is serialised to JSON and signed with EncodingSecret on every read,
        /// so the result follows later changes to the state.
        /// </summary>
        public override string EncodedAppState => new PayloadEncoder().Sign(JsonConvert.SerializeObject(AppState), EncodingSecret);

        public override void DisplayMessage(ActionMessage message)
        {
            Messages.Add(message);
            Print($"[message] {message.Title}: {message.Message}");
        }

        public void LogEvent(AnalyticsEvent type, string label = null)
        {
            Events.Add((type, label));
            Print($"[analytics] {type.Category}/{type.Action} {label} {JsonConvert.SerializeObject(type.Params)}");
        }
    }

    /// <summary>
    /// Key-value storage of JSON strings; with a file path every change is written to that file, so
    /// a later run on the same file remembers it.
    /// </summary>
    public class DeviceStorage : IPersistentStorage
    {
        readonly string filePath;
        readonly Dictionary<string, string> values;

        public DeviceStorage(string filePath = null)
        {
            this.filePath = filePath;
            // With no path, or a path whose file does not exist yet, storage starts empty and the
            // file is created on the first write.
            values = filePath != null && File.Exists(filePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(filePath))
                : new Dictionary<string, string>();
        }

        public string this[string key]
        {
            // A missing key reads as null, and the getters below either pass that through or
            // replace it with a default.
            get => values.TryGetValue(key, out var value) ? value : null;
            set
            {
                // Assigning null keeps the key with a null value instead of removing it, and each
                // write overwrites the whole file with the full dictionary.
                values[key] = value;
                if (filePath != null) { File.WriteAllText(filePath, JsonConvert.SerializeObject(values, Formatting.Indented)); }
            }
        }

        /// <summary>What the platform does at each app open: counts it and remembers the previous date.</summary>
        public void RecordAppLaunch(DateTime now)
        {
            // With no stored count the stored value becomes "1", and the next launch makes it "2".
            // The date is kept in round-trip "o" form.
            this["launchCount"] = (GetAppLaunchCount() + 1).ToString();
            this["lastLaunchDate"] = now.ToString("o");
        }

        public string GetAppVersion() => this["appVersion"] ?? "1.0.0";
        public string GetSavedEnvironment() => this["environment"];
        public void UpdateEnvironment(string envJson) => this["environment"] = envJson;
        /// <summary>
        /// Only the exact text "true" counts as accepted, so a missing key reads as not accepted.
        /// </summary>
        public bool IsTermsAndConditionsAccepted() => this["termsAccepted"] == "true";
        public void UpdateTermsAndConditionsAccepted(bool value) => this["termsAccepted"] = value ? "true" : "false";
        public string GetSavedPushToken() => this["pushToken"];
        /// <summary>
        /// A missing or non-numeric count reads as 0.
        /// </summary>
        public int GetAppLaunchCount() => int.TryParse(this["launchCount"], out var count) ? count : 0;
        public string GetLastAppLaunchDate() => this["lastLaunchDate"];
        public string GetSavedPromotions() => this["promotions"];
        public void UpdateSavedPromotions(string promoJson) => this["promotions"] = promoJson;
        public string GetSavedTicket() => this["ticket"];
        public void UpdateTicket(string ticketJson) => this["ticket"] = ticketJson;
        public string GetSavedNumbers() => this["savedNumbers"];
        public string GetSavedPacks() => this["savedPacks"];
        public void UpdateSavedNumbers(string numbersJson) => this["savedNumbers"] = numbersJson;
        public void UpdateSavedPacks(string packsJson) => this["savedPacks"] = packsJson;
        /// <summary>
        /// Each widget id gets its own key; for example, id 3 is stored under "widget3".
        /// </summary>
        public string GetWidgetConfig(int id) => this["widget" + id];
        public void SaveWidgetConfig(int id, string config) => this["widget" + id] = config;
        public void DeleteWidgetConfig(int id) => this["widget" + id] = null;
        public void UpdateLottoPack(string packJson) => this["lottoPack"] = packJson;
        public string GetSavedLottoPack() => this["lottoPack"];
        public string GetRatingEvents() => this["ratingEvents"];
        public void SaveRatingEvents(string eventJson) => this["ratingEvents"] = eventJson;
        public string GetShownActionMessages() => this["shownActionMessages"];
        public void UpdateShownActionMessages(string messageIdsJson) => this["shownActionMessages"] = messageIdsJson;
    }
}
