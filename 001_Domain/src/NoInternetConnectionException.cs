/*
 * Signals that no connection is available; BaseConnectionChecker.EnsureInternetIsConnected throws
 * it.
 */
using System;

namespace Domain
{
    public class NoInternetConnectionException : Exception
    {
        public NoInternetConnectionException() : base()
        {
        }
    }
}
