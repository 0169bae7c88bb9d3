/*
 * Carries client metadata (app name and versions, device platform and OS version, and an optional
 * crash report) as nested JSON objects. The request factory places one instance of it into the
 * header of each request body it populates, under the "appState" key.
 */
using System;
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    public class AppState
    {
        [JsonProperty("appInfo")]
        public HeaderAppInfo AppInfo { get; set; }

        [JsonProperty("deviceInfo")]
        public HeaderDeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// Left null when there is nothing to report; the request serializer ignores nulls, so the
        /// crashReport key is then absent from the payload.
        /// </summary>
        [JsonProperty("crashReport")]
        public HeaderCrashReport CrashReport { get; set; }

        public class HeaderAppInfo
        {
            [JsonProperty("app")]
            public string App { get; set; }

            [JsonProperty("appVersion")]
            public string AppVersion { get; set; }

            [JsonProperty("libVersion")]
            public string LibVersion { get; set; }
        }

        public class HeaderDeviceInfo
        {
            [JsonProperty("platform")]
            public string Platform { get; set; }

            [JsonProperty("device")]
            public string Device { get; set; }

            [JsonProperty("osVersion")]
            public string OSVersion { get; set; }
        }

        public class HeaderCrashReport
        {
            [JsonProperty("date")]
            public DateTime Date { get; set; }

            [JsonProperty("exception")]
            public string Exception { get; set; }

            [JsonProperty("stackTrace")]
            public string StackTrace { get; set; }
        }
    }
}
