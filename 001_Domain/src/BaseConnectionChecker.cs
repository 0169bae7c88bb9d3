/*
 * Turns a subclass's connectivity flag into a guard: EnsureInternetIsConnected throws
 * NoInternetConnectionException when IsInternetConnected is false and otherwise does nothing.
 */
using System.Net.NetworkInformation;

namespace Domain
{
    public abstract class BaseConnectionChecker : IConnectionChecker
    {
        public abstract bool IsInternetConnected { get; }

        public void EnsureInternetIsConnected()
        {
            if (!IsInternetConnected)
            {
                throw new NoInternetConnectionException();
            }
        }
    }
}
