/*
 * View that shows a grand number or clears it.
 */
namespace Presentation
{
    public interface IGrandNumberView
    {
        void DisplayGrandNumber(int number);

        void ClearGrandNumber();
    }
}
