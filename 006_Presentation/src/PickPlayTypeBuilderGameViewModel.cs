/*
 * Base for game view models whose boards also carry a settable pick play type.
 */
using Domain;

namespace Presentation
{
    public abstract class PickPlayTypeBuilderGameViewModel : TicketBuilderGameViewModel
    {
        public PickPlayType PickPlayType { get; set; }
    }
}
