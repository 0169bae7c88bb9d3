/*
 * Callbacks for turning combo play on or off and picking a ball.
 */
namespace Presentation
{
    public interface IComboPlaySelectorDelegate
    {
        void OnComboPlayEnabled();

        void OnComboPlayDisabled();

        void OnComboBallSelected(string ball);
    }
}
