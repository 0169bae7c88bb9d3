/*
 * Describes the shape shared by every reply: an outer object whose "response" property holds the
 * timestamp, outage flag, errors, action messages and a method-specific body. BaseWorker first
 * reads a reply with a JToken body to copy these envelope fields into the result, and converts it
 * again with the concrete body type only when the request succeeded.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ElroNo.Responses
{
    /// <summary>
    /// Outer envelope of every reply: {"response": {...}}.
    /// </summary>
    public class MaSResponse<T>
    {
        [JsonProperty("response")]
        public T Response { get; set; }
    }

    /// <summary>
    /// The reply itself: when it was made, whether the service is in an outage, its errors and
    /// action messages, and the method's body.
    /// </summary>
    public class Response<TBody>
    {
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }

        [JsonProperty("outage")]
        public bool Outage { get; set; }

        /// <summary>
        /// Errors and ActionMessages start as empty lists, so a reply without those keys can still
        /// be looped over in BaseWorker; any error in the list makes the request count as failed.
        /// </summary>
        [JsonProperty("errors")]
        public List<Error> Errors { get; set; } = new List<Error>();

        [JsonProperty("actionMessages")]
        public List<ActionMessage> ActionMessages { get; set; } = new List<ActionMessage>();

        [JsonProperty("body")]
        public TBody Body { get; set; }

        public class Error
        {
            [JsonProperty("code")]
            public long Code { get; set; }

            [JsonProperty("subCode")]
            public string SubCode { get; set; }

            [JsonProperty("field")]
            public string Field { get; set; }

            [JsonProperty("message")]
            public string Message { get; set; }
        }

        public class ActionMessage
        {
            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("message")]
            public string Message { get; set; }

            /// <summary>
            /// Options defaults to an empty list for the same reason, since BaseWorker loops over
            /// it for each message.
            /// </summary>
            [JsonProperty("options")]
            public List<Option> Options { get; set; } = new List<Option>();
        }

        public class Option
        {
            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("url")]
            public string Url { get; set; }

            [JsonProperty("content")]
            public string Content { get; set; }
        }
    }
}
