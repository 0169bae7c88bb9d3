/*
 * Immutable brand colour and header image name, both set only through the constructor.
 */
using Domain;

namespace Presentation
{
    public class QrGenerationViewModel
    {
        public QrGenerationViewModel(string brandColour, string headerImage)
        {
            BrandColour = brandColour;
            HeaderImage = headerImage;
        }

        public string BrandColour { get; }
        public string HeaderImage { get; }
    }
}
