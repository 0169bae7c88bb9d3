using System;
using System.Globalization;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    /// <summary>
    /// Takes the session a reply's body carries into the result; handlers of richer replies
    /// override ProcessResponse and call it first.
    /// </summary>
    public class SessionResponseHandler<TResponse, TBody, TResult> : IResponseHandler<TResponse, TResult>
        where TResponse : MaSResponse<Response<TBody>>
        where TBody : LoggedInResponseBody
        where TResult : SessionResult
    {
        public virtual void ProcessResponse(TResponse response, TResult result)
        {
            if (response != null && result != null)
            {
                result.Session = response.Response.Body.Session;
            }
        }

        /// <summary>
        /// Reads a date in the given format as UTC; a missing or unreadable one gives
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime GetUTCDate(string date, string format)
        {
            DateTime utcDate;
            DateTime.TryParseExact(date, format, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out utcDate);

            return utcDate;
        }
    }
}
