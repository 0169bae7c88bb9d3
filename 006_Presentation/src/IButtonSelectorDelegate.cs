/*
 * Callback raised with the title of a selected button.
 */
namespace Presentation
{
    public interface IButtonSelectorDelegate
    {
        void OnButtonSelected(string buttonTitle);
    }
}
