/*
 * Supplies the local time at the moment of the call as the response-received timestamp.
 */
using System;

namespace Data
{
    public class DateReceivedProvider : IDateReceivedProvider
    {
        public DateTime ObtainDateTimeResponseReceived()
        {
            return DateTime.Now;
        }
    }
}
