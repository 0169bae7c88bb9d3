/*
 * View able to show a generic error screen or a connection error.
 */
namespace Presentation
{
    public interface IErrorHandlingView
    {
        void ShowGenericErrorScreen();
        void ShowConnectionError();
    }
}
