/*
 * Formats a distance value as text with kilometres.
 */
namespace Presentation
{
    public interface IDistanceFormatter
    {
        string FormatWithKilometres(double distance);
    }
}
