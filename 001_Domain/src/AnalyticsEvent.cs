/*
 * Carries one analytics event as an action, a category and a Params dictionary that starts empty,
 * so entries can be added right away.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using XamarinmCloudGateway.ActionMessage;

namespace Domain
{
    public class AnalyticsEvent
    {
        public string Action { get; set; }

        public string Category { get; set; }

        public Dictionary<string, object> Params = new Dictionary<string, object>();
    }

}
