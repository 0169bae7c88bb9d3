/*
 * View that shows or hides a loading spinner.
 */
namespace Presentation
{
    public interface ILoadingView
    {
        void ShowSpinner();

        void HideSpinner();
    }
}
