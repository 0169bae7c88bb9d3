/*
 * Exposes the app state both as an encoded string and as an object.
 */
namespace Domain
{
    public interface IEncodedAppStateProvider
    {
        string EncodedAppState { get; }

        AppState AppState { get; }
    }
}
