/*
 * Formats a distance in kilometres with up to one decimal place: 12.46 gives "12.5 Km" and 3.0
 * gives "3 Km".
 */
namespace Presentation
{
    public class DistanceFormatter : IDistanceFormatter
    {
        const string kilometreFormat = "{0:0.#} Km";

        public string FormatWithKilometres(double distance)
        {
            return string.Format(kilometreFormat, distance);
        }
    }
}
