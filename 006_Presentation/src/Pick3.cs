/*
 * Pick-play-type view model preset to Pick3, using the same colours as Pick2 and Pick4.
 */
using Domain;

namespace Presentation
{
    public class Pick3 : PickPlayTypeBuilderGameViewModel
    {        
        public Pick3()
        {
            Game = Game.Pick3;
            BrandColour = "#5EBFB6";
            BackgroundColour = "#85E2CF";
        }
    }
}
