/*
 * Maps a session-limits success response onto a SessionLimitsResult. After the base session
 * handler runs, the default flag of the limits block is copied. Each limit item is then matched by
 * its id, and the recognised ones set the reminder interval or the session length. Items with
 * unknown or empty ids are ignored, and any field the response does not supply keeps its initial
 * value.
 */
using System;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class SessionLimitsResult : SessionResult 
	{
        /// <summary>
        /// Starts as true, so a response without a limits block still reports default limits.
        /// </summary>
        public bool DefaultLimits { get; internal set; } = true;
        public int SessionReminderInterval { get; internal set; }
        public int SessionLength { get; internal set; }
        public DateTime SessionStart { get; internal set; }
        public DateTime NextSessionReminder { get; internal set; }
	}

    public class SessionLimitsResponseHandler : SessionResponseHandler<SessionLimitsSuccessResponse, SessionLimitsSuccessResponse.Body, SessionLimitsResult>
    {
        public override void ProcessResponse(SessionLimitsSuccessResponse response, SessionLimitsResult result)
        {
            base.ProcessResponse(response, result);

            // Without a limits block, DefaultLimits stays true and both integer limits stay 0.
            if (response != null && result != null && response.Response.Body.Limits != null)
            {
                result.DefaultLimits = response.Response.Body.Limits.DefaultValue;
                ProcessLimits(response, result);
            }   
        }

        private void ProcessLimits(SessionLimitsSuccessResponse response, SessionLimitsResult result)
        {
            if (response.Response.Body.Limits.LimitItems != null)
            {
                foreach (var limit in response.Response.Body.Limits.LimitItems)
                {
                    ProcessLimit(limit, result);
                }
            }
        }

        private void ProcessLimit(SessionLimitsSuccessResponse.Limit limit, SessionLimitsResult result)
        {
            if (limit != null)
            {
                var limitId = limit.Id;
                if (!string.IsNullOrEmpty(limitId))
                {
                    // Ids are matched case-sensitively, so an item with id "SessionLength" falls
                    // through and is skipped.
                    switch (limitId)
                    {
                        case "sessionReminderInterval":
                            result.SessionReminderInterval = (int) limit.Value;
                            break;
                        case "sessionLength":
                            result.SessionLength = (int) limit.Value;
                            break;
                    }
                }
            }
        }
    }
}
