/*
 * Base for request outcomes: success and outage flags, the HTTP status, any exception, and lists
 * of errors and action messages. The nested types are fixed after construction, apart from an
 * action message's option list, and they are added to the lists, which callers fill rather than
 * replace.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace ElroNo.Workers
{
    public abstract class BaseResult
    {
        /* Summary and overview flags */
        public bool Success { get; set; }
        public bool Outage { get; set; }

        /// <summary>
        /// Gives the message of the first entry in Errors, or null when the list is empty; later
        /// errors are reached only through Errors.
        /// </summary>
        public string ErrorMessage
        {
            get => GetPrimaryErrorContent();
        }

        public Exception Exception { get; internal set; }
        public DateTime Timestamp { get; internal set; }
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// These lists are getter-only and created empty, so they are never null and are filled by
        /// adding items.
        /// </summary>
        public List<Error> Errors { get; } = new List<Error>();
        public List<ActionMessage> ActionMessages { get; } = new List<ActionMessage>();

        private string GetPrimaryErrorContent()
        {
            if (Errors.Count > 0)
            {
                return Errors[0].Message;
            }
            return null;
        }

        public class Error
        {
            public long Code { get; }
            public string SubCode { get; }
            public string Field { get; }
            public string Message { get; }

            public Error(long code, string subCode, string field, string message)
            {
                Code = code;
                SubCode = subCode;
                Field = field;
                Message = message;
            }
        }

        public class ActionMessage
        {
            public string Type { get; }
            public string Message { get; }
            public List<Option> Options { get; } = new List<Option>();

            public ActionMessage(string type, string message)
            {
                Type = type;
                Message = message;
            }
        }

        public class Option
        {
            public string Type { get; }
            public string Url { get; }
            public string Content { get; }

            public Option(string type, string url, string content)
            {
                Type = type;
                Url = url;
                Content = content;
            }
        }
    }
}
