/*
 * Pick-play-type view model preset to Pick4, using the same colours as Pick2 and Pick3.
 */
using Domain;

namespace Presentation
{
    public class Pick4 : PickPlayTypeBuilderGameViewModel
    {       
        public Pick4()
        {
            Game = Game.Pick4;
            BrandColour = "#5EBFB6";
            BackgroundColour = "#85E2CF";
        }
    }
}
