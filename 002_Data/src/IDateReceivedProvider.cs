/*
 * Reports the DateTime at which a response was received.
 */
using System;

namespace Data
{
    public interface IDateReceivedProvider
    {
        DateTime ObtainDateTimeResponseReceived();
    }
}
