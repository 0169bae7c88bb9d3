/*
 * Reports internet connectivity and offers a call to ensure a connection.
 */
namespace Domain
{
    public interface IConnectionChecker
    {
        bool IsInternetConnected { get; }

        void EnsureInternetIsConnected();
    }
}
